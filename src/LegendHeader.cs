/*
 * Defines the legend's data model: a header with four column labels, then nested lists in which
 * each item box holds rows and each row holds one LegendItem plus a list of cells. The collection
 * types named Dictionary are plain List subclasses with no keys, so they keep items in the order
 * added. A row's constructor decides its cells from the name of the LegendFormat it is given, one
 * cell per underscore-separated part, and the rectangles on boxes, rows and cells start empty
 * until assigned. LegendItem carries the text, colours and shape parts that describe one legend
 * entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;


namespace Drarevex
{
	/// <summary>
	/// LegendHeader
	/// </summary>
	[Serializable()]
	public class LegendHeader
	{
		private Label	_ValueLabel;
		private Label	_PercentLabel;
		private Label	_IconLabel;
		private Label	_NameLabel;

		private Color	_DivideLineColor;
		private float	_Width;
		private float	_Height;

		public LegendHeader()
		{
			// Each of the four labels gets its own Font instance of the same 7 point bold style
			// and the same black at alpha 180, so changing one label's font object leaves the
			// others as they are.
			_ValueLabel		= new Label("Value");
			_PercentLabel	= new Label("Percent");
			_IconLabel		= new Label("Icon");
			_NameLabel		= new Label("Seriess");
			
			_ValueLabel.Font		= new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			_PercentLabel.Font		= new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			_IconLabel.Font			= new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			_NameLabel.Font			= new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			
			_ValueLabel.ForeColor	= Color.FromArgb(180, Color.Black);
			_PercentLabel.ForeColor	= Color.FromArgb(180, Color.Black);
			_IconLabel.ForeColor	= Color.FromArgb(180, Color.Black);
			_NameLabel.ForeColor	= Color.FromArgb(180, Color.Black);

			// The divider colour matches the label colour; Width and Height are left at 0.
			_DivideLineColor	= Color.FromArgb(180, Color.Black);
		}
		
		/// <summary>
		/// Width
		/// </summary>
		public float Width
		{
			get{return _Width;}
			set{_Width = value;}
		}
		/// <summary>
		/// Height
		/// </summary>
		public float Height
		{
			get{return _Height;}
			set{_Height = value;}
		}
		/// <summary>
		/// ValueLabel
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public Label ValueLabel
		{
			get{return _ValueLabel;}
			set{_ValueLabel = value;}
		}

		/// <summary>
		/// PercentLabel
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public Label PercentLabel
		{
			get{return _PercentLabel;}
			set{_PercentLabel = value;}
		}
		
		/// <summary>
		/// IconLabel
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public Label IconLabel
		{
			get{return _IconLabel;}
			set{_IconLabel = value;}
		}
		/// <summary>
		/// NameLabel
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public Label NameLabel
		{
			get{return _NameLabel;}
			set{_NameLabel = value;}
		}

		/// <summary>
		/// DivideLineColor
		/// </summary>
		public Color DivideLineColor
		{
			get{return _DivideLineColor;}
			set{_DivideLineColor = value;}
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendBoxItemDictionary의 Summul Description입니다.
	/// </summary>
	[Serializable()]
	public class LegendBoxItemDictionary : List<LegendBoxItem>
	{
		/// <summary>
		/// Despite the name this is a List, indexed by position, which allows duplicates and null
		/// entries.
		/// </summary>
		public LegendBoxItemDictionary()
		{
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendBoxItem의 요약 설명입니다.
	/// </summary>
	[Serializable()]
	public class LegendBoxItem
	{
		private LegendRowDictionary _rows;
		
		/// <summary>
		/// Starts empty; BoxRectangle is internal, so only code in this assembly sets the box
		/// bounds, while Rows is public.
		/// </summary>
		private RectangleF _boxRectangle;

		public LegendBoxItem()
		{
			_rows			= new LegendRowDictionary();
			_boxRectangle	= new RectangleF();
		}

		/// <summary>
		/// _Rows
		/// </summary>		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public LegendRowDictionary Rows
		{
			get{return _rows;}
			set{_rows = value;}
		}

		/// <summary>
		/// BoxRectangle
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		internal RectangleF BoxRectangle
		{
			get{return _boxRectangle;}
			set{_boxRectangle = value;}
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendRowDictionary의 요약 설명입니다.
	/// </summary>
	[Serializable()]
	public class LegendRowDictionary : List<LegendRow>
	{
		/// <summary>
		/// Like the other list types here, a plain List of LegendRow kept in insertion order.
		/// </summary>
		public LegendRowDictionary()
		{
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendRow의 요약 설명입니다.
	/// </summary>
	[Serializable()]
	public class LegendRow
	{
		/// <summary>
		/// Item 영역
		/// </summary>
		private RectangleF				_itemRectangle;

		private LegendItem				_item;

		/// <summary>
		/// LegendRow - cells
		/// Value,Percent와 같은 헤더정보
		/// Value, Percent, Icon, Name 등의 헤더명을 담는 LegendCell
		/// </summary>
		private LegendCellDictionary	_Cells;

		/// <summary>
		/// Builds one cell per underscore-separated part of headerType's name, in order, matching
		/// each part case-insensitively by substring against value, percent, icon and name, tested
		/// in that order. For example a name Icon_Name_Value would give three cells typed Icon,
		/// Name, Value. A part that matches none still adds a cell, left with the enum's zero
		/// HeaderType, and a part containing two keywords takes the first tested, so PercentValue
		/// becomes Value.
		/// </summary>
		public LegendRow(LegendFormat headerType)
		{
			_itemRectangle	= new RectangleF();
			_Cells			= new LegendCellDictionary();
			// A new LegendItem is made per row, so rows never share an item unless Item is
			// reassigned.
			_item			= new LegendItem();
			
			// Enum ToString gives the member name for a defined value; an undefined value gives
			// its number, which has no underscore and matches no keyword, so a single untyped cell
			// results.
			string[] arr = headerType.ToString().Split('_');
			for(int i=0; i<arr.Length; i++)
			{
				LegendCell cell = new LegendCell();
				
				if(arr[i].ToLower().IndexOf("value")>-1)
				{
					cell.HeaderType = LegendHeaderCellType.Value;
				}
				else if(arr[i].ToLower().IndexOf("percent")>-1)
				{
					cell.HeaderType = LegendHeaderCellType.Percent;
				}
				else if(arr[i].ToLower().IndexOf("icon")>-1)
				{
					cell.HeaderType = LegendHeaderCellType.Icon;
				}
				else if(arr[i].ToLower().IndexOf("name")>-1)
				{
					cell.HeaderType = LegendHeaderCellType.Name;
				}
				
				// The add sits outside the if chain, so the cell count always equals the number of
				// parts.
				_Cells.Add(cell);
				
			}
		}

		/// <summary>
		/// _ItemRectangle
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public RectangleF ItemRectangle
		{
			get{return _itemRectangle;}
			set{_itemRectangle = value;}
		}

		/// <summary>
		/// Item - LegendItem
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public LegendItem Item
		{
			get{return _item;}
			set{_item = value;}
		}

		/// <summary>
		/// LegendCell
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public LegendCellDictionary Cells
		{
			get{return _Cells;}
			set{_Cells = value;}
		}
	}

}


namespace Drarevex
{
	/// <summary>
	/// LegendCellDictionary의 요약 설명입니다.
	/// </summary>
	[Serializable()]
	public class LegendCellDictionary : List<LegendCell>
	{
		/// <summary>
		/// Holds a row's cells in the order LegendRow's constructor adds them, which follows the
		/// part order in the format name.
		/// </summary>
		public LegendCellDictionary()
		{
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendCell
	/// </summary>
	[Serializable()]
	public class LegendCell
	{
		/// <summary>
		/// [필드] LegendRow - cell
		/// Value,Percent와 같은 헤더정보
		/// Value, Percent, Icon, Name 등의 헤더명을 담는 LegendCell
		/// </summary>
		private LegendHeaderCellType _HeaderType;

		/// <summary>
		/// Starts as an empty rectangle until CellRectangle is assigned.
		/// </summary>
		private RectangleF				_cellRectangle;

		public LegendCell()
		{
			_cellRectangle	= new RectangleF();
		}

		/// <summary>
		/// HeaderType
		/// Value,Percent와 같은 헤더정보
		/// Value, Percent, Icon, Name 등의 헤더명을 담는 LegendCell
		/// </summary>
		public LegendHeaderCellType HeaderType
		{
			get{return _HeaderType;}
			set{_HeaderType = value;}
		}

		/// <summary>
		/// CellRectangle
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public RectangleF CellRectangle
		{
			get{return _cellRectangle;}
			set{_cellRectangle = value;}
		}
	}
}


namespace Drarevex
{
	/// <summary>
	/// LegendItem
	/// </summary>
	[Serializable()]
	public class LegendItem
	{
		private string			_SeriesNumber;
		private string			_IconPath;
		private bool			_IsUse3D;
		private string			_Value;
		private string			_Percent;
		private Label			_Label;
		private Color			_IconColor;
		private Line			_Line;
		private Column			_Column;
		/// <summary>
		/// Point is the only shape part the constructor leaves unset, so it stays null while Line
		/// and Column are created up front.
		/// </summary>
		private Points			_Point;
		private ChartType		_LegendBoxType;
		private AreaType		_AreaType;
		
		/// <summary>
		/// Detail view is on by default; IsUse3D starts false.
		/// </summary>
		private bool			_IsDetailView = true;

		public LegendItem()
		{
			Palette palette = new Palette();

			this.Label = new Label();
			// Label colour comes from a fresh Palette's DefaultLegendItemForeColor, and the text
			// starts as Legend.
			this.Label.ForeColor = palette.DefaultLegendItemForeColor;
			this.Label.Text = "Legend";

			this.Line = new Line();
			this.Column = new Column();
			// Color.Empty marks that no icon colour has been chosen.
			this.IconColor = Color.Empty;

			// Percent starts as the string "0" while Value, SeriesNumber and IconPath stay null;
			// all are stored as strings, so any number formatting is done by whoever sets them.
			_Percent  ="0";
		}

		/// <summary>
		/// Set/Get IsDetailView
		/// </summary>
		public bool IsDetailView
		{
			get { return _IsDetailView; }
			set { _IsDetailView = value; }
		}

		/// <summary>
		/// SeriesNumber
		/// </summary>
		public string SeriesNumber
		{
			get{return _SeriesNumber;}
			set{_SeriesNumber = value;}
		}

		/// <summary>
		/// IsUse3D
		/// </summary>
		public bool IsUse3D
		{
			get{return _IsUse3D;}
			set{_IsUse3D = value;}
		}

		/// <summary>
		/// LegendItem Label
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}

		/// <summary>
		/// IconColor
		/// </summary>
		public Color IconColor
		{
			get{return _IconColor;}
			set{_IconColor = value;}
		}

		/// <summary>
		/// LegendItem Line
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Line Line
		{
			get{return _Line;}
			set{_Line = value;}
		}

		/// <summary>
		/// LegendItem Column
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Column Column
		{
			get{return _Column;}
			set{_Column = value;}
		}

		/// <summary>
		/// LegendItem Point
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Points Point
		{
			get{return _Point;}
			set{_Point = value;}
		}

		/// <summary>
		/// LegendBoxType : LegendBox Icon의 모양.
		/// </summary>
		public ChartType LegendBoxType
		{
			get{return _LegendBoxType;}
			set{_LegendBoxType = value;}
		}

		/// <summary>
		/// AreaType
		/// </summary>
		public AreaType AreaType
		{
			get{return _AreaType;}
			set{_AreaType = value;}
		}

		public string IconPath
		{
			get{return _IconPath;}
			set{_IconPath = value;}
		}

		public string Value
		{
			get{return _Value;}
			set{_Value = value;}
		}

		public string Percent
		{
			get{return _Percent;}
			set{_Percent = value;}
		}

	}
}
