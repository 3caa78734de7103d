/*
 * Holds the four header column labels of a legend, their shared divide-line color, and a width and
 * height. The constructor gives each label its text, a bold 7-point font and semi-transparent
 * black. UnAxisDrawer measures each label's text in its font and adds 5 to size the legend
 * columns, then writes the summed width into Width.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing;
using System.Windows.Forms.Design;

using Drarevex.Basic;

namespace Drarevex
{
	/// <summary>
	/// LegendHeader에서 Label의 텍스트를 변경할 때, Font, ForeColor, BackColor을 따로 설정해 주지 않으면 안된다.
	/// </summary>
	[Serializable()]
	public class LegendHeader
	{

		private Label _ValueLabel;
		private Label _PercentLabel;
		private Label _IconLabel;
		private Label _NameLabel;

		private Color _DivideLineColor;

		/// <summary>
		/// Width is written by UnAxisDrawer as the summed column width; Height starts at 0 and is
		/// stored as given.
		/// </summary>
		private float _Width;
		private float _Height;
		
		public LegendHeader()
		{
			// These texts set the column widths, so changing one of them, or its font, changes the
			// measured legend width.
			this._ValueLabel = new Label("Value");
			this._PercentLabel = new Label("Percent");
			this._IconLabel = new Label("Icon");
			this._NameLabel = new Label("Seriess");

			this._ValueLabel.Font = new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			this._PercentLabel.Font = new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			this._IconLabel.Font = new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
			this._NameLabel.Font = new Font(Figures.DrarevexFontFamily, 7, FontStyle.Bold);
	
			// An alpha of 180 out of 255 leaves the black partly transparent; the divide-line
			// color below uses the same value.
			this._ValueLabel.ForeColor = Color.FromArgb(180, Color.Black);
			this._PercentLabel.ForeColor = Color.FromArgb(180, Color.Black);
			this._IconLabel.ForeColor = Color.FromArgb(180, Color.Black);
			this._NameLabel.ForeColor = Color.FromArgb(180, Color.Black);
			
			this._DivideLineColor = Color.FromArgb(180, Color.Black);
		}

		public float Width
		{
			get { return this._Width; }
			set { this._Width = value;}
		}

		public float Height
		{
			get { return this._Height; }
			set { this._Height = value;}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label ValueLabel
		{
			get	{ return this._ValueLabel; }
			set { this._ValueLabel = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty( true),
		TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label PercentLabel
		{
			get	{ return this._PercentLabel; }
			set { this._PercentLabel = value;}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty( true),
		TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label IconLabel
		{
			get { return this._IconLabel; }
			set { this._IconLabel = value;}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty( true),
		TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label NameLabel
		{
			get	{ return this._NameLabel; }
			set { this._NameLabel = value;}
		}

		
		public Color DivideLineColor
		{
			get { return this._DivideLineColor; }
			set { this._DivideLineColor = value;}
		}			

	}
}
