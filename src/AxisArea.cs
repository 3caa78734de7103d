/*
 * Describes a shaded band along an axis between a start and an end value, given either as floats
 * or as dates, with a label, a border line, a background color, a gradation flag and a legend
 * entry. Every constructor calls Init first, which sets a black label, a semi-transparent dark
 * blue line, a semi-transparent light blue background and a centered, ellipsis-trimmed text
 * format. AxisAreaCollection is a plain list of these bands, the type Axis.Areas holds.
 */
using System;
using System.Web.UI;
using System.ComponentModel;

namespace Drarevex
{
	[Serializable]
	public class AxisArea : ILegendEntry
	{
		private float _StartValue;
		private float _EndValue;
		private DateTime _StartDateTimeValue;
		private DateTime _EndDateTimeValue;
		private bool _BringToFront;
		private bool _IsGradation;
		private string _Name;
		/// <summary>
		/// Not serialized, and Init, which creates it, runs only from the constructors, so
		/// TextFormat is null on a deserialized AxisArea until reassigned.
		/// </summary>
		[NonSerialized]
		private System.Drawing.StringFormat _TextFormat;
		private Label _Label;
		private Line _Line;
		private System.Drawing.Color _BackColor;

		private bool _LegendVisible = true;
		
		public AxisArea()
		{
			Init();
		}

		public AxisArea(string LabelText, float Startvalue, float Endvalue)
		{
			// Init must come before Label.Text, since Label is null until Init creates it.
			Init();
			this.Label.Text= LabelText;
			// The float overload leaves both date fields at DateTime.MinValue, and the date
			// overload leaves both floats at 0; nothing checks that the start comes before the
			// end.
			StartValue = Startvalue;
			EndValue = Endvalue;
		}

		public AxisArea(string LabelText, DateTime StartDatetimevalue, DateTime EndDatetimevalue)
		{
			Init();
			this.Label.Text= LabelText;
			StartDateTimeValue = StartDatetimevalue;
			EndDateTimeValue = EndDatetimevalue;
		}

		private void Init()
		{
			this.Label = new Label();
			this.Label.ForeColor = System.Drawing.Color.Black;

			this.Line = new Line();
			// Alpha 200 of 255 lets whatever lies under the line show through slightly; the
			// background below uses a lower alpha of 180, so it is more transparent.
			this.Line.LineColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.DarkBlue);

			this._BackColor = System.Drawing.Color.FromArgb(180, System.Drawing.Color.LightBlue);
			
			this.TextFormat = new System.Drawing.StringFormat();
			this.TextFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.TextFormat.Alignment = System.Drawing.StringAlignment.Center;
			this.TextFormat.LineAlignment= System.Drawing.StringAlignment.Center;
			this.TextFormat.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
		}

		public string Name
		{
			get{return _Name;}
			set{_Name= value;}
		}

		public float StartValue
		{
			get{
				return _StartValue;
			}
			set{
				_StartValue = value;
			}
		}
		public float EndValue
		{
			get{
				return _EndValue;
			}
			set{
				_EndValue = value;
			}
		}
		public DateTime StartDateTimeValue
		{
			get{return _StartDateTimeValue;}
			set{_StartDateTimeValue = value;}
		}

		public DateTime EndDateTimeValue
		{
			get{return _EndDateTimeValue;}
			set{_EndDateTimeValue = value;}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Label Label
		{
			get
			{
				return _Label;
			}
			set
			{
				_Label = value;
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Line Line
		{
			get
			{
				return _Line;
			}
			set
			{
				_Line = value;
			}
		}
		[Browsable(false)]
		public System.Drawing.StringFormat TextFormat
		{
			get{return _TextFormat;}
			set{_TextFormat = value;}
		}

		public bool BringToFront
		{
			get{
				return _BringToFront;
			}
			set{_BringToFront = value;}
		}
		
		public System.Drawing.Color BackColor
		{
			get{return _BackColor;}
			set{_BackColor = value;}
		}

		public bool LegendVisible
		{
			get{return _LegendVisible;}
			set{_LegendVisible = value;}
		}
		
		/// <summary>
		/// 範囲内の色にグラデーションを設定するか
		/// </summary>
		public bool IsGradation
		{
			get{return _IsGradation;}
			set{_IsGradation = value;}
		}
	}

	[Serializable]
	public class AxisAreaCollection : DrarevexCollectionBase<AxisArea>
	{
		public AxisAreaCollection()
		{
		}
	}
}
