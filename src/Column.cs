/*
 * Serializable settings for a column: a Line created with an empty LineColor, a float width whose
 * type defaults to Dynamic, a design type that defaults to Default, and an image path. Each
 * property simply reads and writes its backing field with no checks, so null or any number is
 * stored as given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web;

namespace Drarevex
{
	/// <summary>
	/// Column의 요약 설명입니다.
	/// </summary>
	[Serializable]
	public class Column
	{
		private Line _Line;
		private string _ImagesBarPath;
		private float _Width;
		private ColumnWidthType _WidthType=ColumnWidthType.Dynamic;
		private AreaDesignType _DesignType=AreaDesignType.Default;

		public Column()
		{
			_Line=new Line();	
			_Line.LineColor=Color.Empty;
			
		}

		/// <summary>
		/// These attributes let a page designer expand the Line in the property grid and save its
		/// contents as an inner element.
		/// </summary>
		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Line Line
		{
			get
			{
				return _Line;
			}
			set
			{
				_Line =value;
			}
		}
	
		public float Width
		{
			get
			{
				return _Width;
			}
			set
			{
				_Width =value;
			}
		}
	
		public ColumnWidthType WidthType
		{
			get
			{
				return _WidthType;
			}
			set
			{
				_WidthType =value;
			}
		}
	
		public AreaDesignType DesignType
		{
			get
			{
				return _DesignType;
			}
			set
			{
				_DesignType =value;
			}
		}

		public string ImagesBarPath
		{
			get
			{
				return _ImagesBarPath;
			}
			set
			{
				_ImagesBarPath =value;
			}
		}
	}
}
