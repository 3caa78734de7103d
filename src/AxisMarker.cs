/*
 * Holds one marker for a graph axis: a Label, a Line, a StringFormat for its text, and a position
 * given as a float Value, a DateTimeValue or a MarkerPoint. Every constructor calls Init first, so
 * those three objects exist before a constructor writes the label text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;
using System.ComponentModel.Design.Serialization;

namespace Drarevex
{
	/// <summary>
	/// 그래프 Axis 부분에 표시되는 특정 문자수
	/// YAxis 인 경우에는 Right, Left가 유효하다. XAxis 인 경우에는 Bottom Top이 유효하다.
	/// </summary>
	[Serializable]
	public class AxisMarker : ILegendEntry
	{
		public AxisMarker()
		{
			Init();

		}

		public AxisMarker(string LabelText, float value)
		{
			// Init has to come first: Label is null until Init creates it, so writing Label.Text
			// earlier would throw a NullReferenceException.
			Init();
			this.Label.Text = LabelText;
			// Only the float position is set; DateTimeValue keeps its default of
			// DateTime.MinValue.
			this.Value = value;
		}

		public AxisMarker(string LabelText, DateTime value)
		{
			Init();
			this.Label.Text = LabelText;
			// Only the date position is set; Value keeps its initializer of 0.
			this.DateTimeValue = value;
		}

		/// <summary>
		/// Marker 포인터 생성
		/// </summary>
		/// <param name="LabelText"></param>
		/// <param name="points"></param>
		public AxisMarker(string LabelText, PointF points)
		{
			Init();
			this.Label.Text	=	LabelText;
			// Sets the point field directly; Value stays 0 and DateTimeValue stays at its default.
			this._MarkerPoint = points;
		}

		/// <summary>
		/// Gives every marker blue label text, an opaque blue line and a StringFormat that centres
		/// text both ways and cuts overflow with an ellipsis.
		/// </summary>
		private void Init()
		{
			//기본 배경칼러
			this.Label = new Label();
			this.Label.ForeColor = Color.Blue;
			
			this.Line = new Line();
			this.Line.LineColor = Color.FromArgb(255, Color.Blue);

			this.TextFormat = new StringFormat();
			this.TextFormat.Trimming = StringTrimming.EllipsisCharacter;
			this.TextFormat.Alignment = StringAlignment.Center;
			this.TextFormat.LineAlignment = StringAlignment.Center;
			this.TextFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
			
		}

		private bool _Visible = true;

		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
			}
		}


		private PointF _MarkerPoint;
		public PointF MarkerPoint
		{
			get
			{
				return this._MarkerPoint;
			}
			set
			{
				this._MarkerPoint = value;
			}
		}


		private string _Name;
		public string Name
		{
			get
			{
				return (this._Name);
			}
			set
			{
				this._Name	=	value;
			}
		}

		private float _Value = 0;
		public float Value
		{
			set
			{
				this._Value = value;
			}

			get
			{
				return this._Value;
			}
		}

		private DateTime _DateTimeValue;
		public DateTime DateTimeValue
		{
			get
			{
				return _DateTimeValue;
			}
			set
			{
				this._DateTimeValue = value;

			}
		}

		private Label _Label;

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Label Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				this._Label = value;
			}
		}


		private Line _Line;
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Line Line
		{
			get
			{
				return (this._Line);
			}
			set
			{
				this._Line = value;
			}
		}

		/// <summary>
		/// Left out of serialization, and binary deserialization runs no constructor, so a restored
		/// marker has a null TextFormat until one is assigned.
		/// </summary>
		[NonSerialized]
		private StringFormat _TextFormat;

		[Browsable(false)]
		public StringFormat TextFormat
		{
			get
			{
				return (this._TextFormat);
			}
			set
			{
				this._TextFormat = value;
			}
		}

		private bool _BringToFront = false;

		public bool BringToFront
		{
			get
			{
				return (this._BringToFront);
			}
			set
			{
				this._BringToFront = value;
			}
		}

		private bool _LegendVisible = true;

		/// <summary>
		/// Gets or sets the value Choose whether to display the marker Legend.
		/// </summary>
		public bool LegendVisible
		{
			get
			{
				return this._LegendVisible;
			}
			set
			{
				this._LegendVisible = value;
			}
		}

	}//end of class AxisMarker
}
