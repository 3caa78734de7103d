/*
 * Holds what one legend entry shows: its label, icon color or path, value and percent text, and
 * the line, column and point styles tied to its chart type. The constructor builds a label with
 * the palette's default fore color and the text Legend, creates new Line and Column objects, and
 * sets Percent to 0. Point, Value, IconPath and SeriesNumber stay null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Web.UI;

using Drarevex.Basic;
using Drarevex.Designer;

namespace Drarevex
{
	/// <summary>
	/// Icon, Label, Value를 정의
	/// </summary>
	[Serializable()]
	public class LegendItem
    {
		string _SeriesNumber;
        string _IconPath;
        bool _IsUse3D;
		/// <summary>
		/// Value starts null, whereas Percent is set to the string 0 in the constructor, so code
		/// reading Value must allow for null.
		/// </summary>
		string _Value = null;		
		string _Percent;
		Label _Label;
		Color _IconColor = Color.Empty;
		Line _Line;
		Column _Column;
		/// <summary>
		/// Unlike Line and Column, Point is not created by the constructor and stays null until it
		/// is set.
		/// </summary>
		Points _Point;
		ChartType _LegendBoxType;
		AreaType _AreaType;
		
		/// <summary>
		/// Defaults to true, while IsUse3D defaults to false.
		/// </summary>
		bool _IsDetailView = true;

		public LegendItem()
		{
			// A Palette is created only to read its default legend fore color.
			Palette palette = new Palette();
			
			this.Label = new Label();
			this.Label.ForeColor = palette.DefaultLegendItemForeColor;
			this.Label.Text = "Legend";
			this.Line = new Line();
			this.Column  = new Column();
			// Color.Empty, the same as the field's initial value.
			this.IconColor = Color.Empty;
			this._Percent = "0";
		}

		public bool IsDetailView
		{
			get { return _IsDetailView; }
			set { _IsDetailView = value; }
		}
		
		public string SeriesNumber
		{
			get { return this._SeriesNumber; }
			set { this._SeriesNumber = value; }
		}

		public bool IsUse3D
		{
			get { return this._IsUse3D; }
			set	{ this._IsUse3D = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label Label
		{
			get { return this._Label; }
			set { this._Label = value; }
		}

		public Color IconColor
		{
			get	{ return this._IconColor; }
			set { this._IconColor = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Line Line
		{
			get { return this._Line; }
			set { this._Line = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Column Column
		{
			get { return this._Column; }
			set { this._Column = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Points Point
		{
			get { return this._Point; }
			set { this._Point = value;}
		}

		public ChartType LegendBoxType
		{
			get { return this._LegendBoxType; }
			set { this._LegendBoxType = value; }
		}

		public AreaType AreaType
		{
			get { return this._AreaType; }
			set { this._AreaType = value; }
		}

        public string IconPath
        {
            get { return _IconPath; }
            set { _IconPath = value; }
        }
        
		public string Value
		{
			get { return this._Value; }
			set { this._Value = value; }
		}

		public string Percent
		{
			get { return this._Percent; }
			set { this._Percent = value; }
		}
    }
}
