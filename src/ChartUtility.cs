/*
 * Static helpers that turn chart input text into numbers or dates, map a figure format to a .NET
 * standard numeric format letter, and build blue-to-red colour scales. All four
 * CheckDataValidation variants first drop commas, parentheses and percent signs, then parse with
 * the current culture. They differ only in return type, the optional logarithm and what a parse
 * failure yields. Both colour scale builders get their colours from GetScaleColor with a rate from
 * 0 to 1.
 */
namespace Drarevex {

	using System;

	/// <summary>
	/// Summary description for ChartUtility.
	/// </summary>
	public class ChartUtility {
		public ChartUtility() {
		}
		/// <summary>
		/// Returns the cleaned value re-formatted as text, or "0" when it does not parse. For
		/// example "(1,234.5)" gives 1234.5 and "12%" gives 12, so parentheses do not make a value
		/// negative and percentages are not divided by 100.
		/// </summary>
		public static string CheckDataValidation(string chartdata) {
			string str = chartdata.Replace(",", "");
			str = str.Replace("(", "");
			str = str.Replace(")", "");
			str = str.Replace("%", "");
			string returnvalue = "0";
			try {
				double databasefloat = double.Parse(str);
				returnvalue = databasefloat.ToString();
			} catch {
				returnvalue = "0";
			}
			return returnvalue;
		}
		/// <summary>
		/// Takes the logarithm in LogBase when IsLog is set, and returns 0 unchanged instead of
		/// passing it to Math.Log. For example "1,000" with base 10 gives "3". With no catch here,
		/// unparsable text raises the exception from double.Parse.
		/// </summary>
		public static string CheckDataValidation3(string chartdata, bool IsLog, int LogBase) {
			string str = chartdata.Replace(",", "");
			str = str.Replace("(", "");
			str = str.Replace(")", "");
			str = str.Replace("%", "");
			double databasefloat = double.Parse(str);
			string returnvalue = databasefloat.ToString();
			if(IsLog) {
				if(databasefloat != 0) {
					returnvalue = Math.Log(databasefloat, LogBase).ToString();
				}
			}
			return returnvalue;
		}
		/// <summary>
		/// A parse failure gives double.NaN rather than 0, so a caller can tell bad input from a
		/// real zero.
		/// </summary>
		public static double CheckDataValidation2(string chartdata) {
			string str = chartdata.Replace(",", "");
			str = str.Replace("(", "");
			str = str.Replace(")", "");
			str = str.Replace("%", "");
			double returnvalue = 0;
			try {
				returnvalue = double.Parse(str);

			} catch {
				returnvalue = double.NaN;
			}
			return returnvalue;
		}

		public static double CheckDataValidation4(string chartdata, bool IsLog, int LogBase) {
			string str = chartdata.Replace(",", "");
			str = str.Replace("(", "");
			str = str.Replace(")", "");
			str = str.Replace("%", "");
			double returnvalue = 0;
			try {
				returnvalue = double.Parse(str);
				if(IsLog) {
					if(returnvalue != 0) {
						returnvalue = Math.Log(returnvalue, LogBase);
					}
				}
			} catch {
				returnvalue = double.NaN;
			}
			return returnvalue;
		}
		/// <summary>
		/// Text that does not parse as a date comes back as DateTime.MinValue formatted in the
		/// current culture.
		/// </summary>
		public static string CheckDateTimeDataValidation(string chartdata) {
			try {
				DateTime dt = DateTime.Parse(chartdata);
				return dt.ToString();
			} catch {
				DateTime dt = DateTime.MinValue;
				return dt.ToString();
			}
		}
		public static double GetRound(double Figure, int RoundFigure) {
			return Math.Round(Figure, RoundFigure);
		}
		/// <summary>
		/// None and Custom give an empty string. StackedLineGraph appends a decimal count to the
		/// letter, so Number with 2 becomes "n2".
		/// </summary>
		public static string GetFigureFormatString(FigureFormat format) {
			string returnvalue = string.Empty;
			switch(format) {
				case FigureFormat.None:
					break;
				case FigureFormat.Number:
					returnvalue = "n";
					break;
				case FigureFormat.Currency:
					returnvalue = "c";
					break;
				case FigureFormat.Percent:
					returnvalue = "p";
					break;
				case FigureFormat.FixedPoint:
					returnvalue = "f";
					break;
				case FigureFormat.Exponential:
					returnvalue = "e";
					break;
				case FigureFormat.Custom:
					break;
			}
			return returnvalue;
		}
		/// <summary>
		/// Colour scale from min to max in steps of one unit of the last decimal place, e.g. min 0,
		/// max 1 and 1 decimal place give the keys 0, 0.1 ... 1. The colours run blue, cyan, green,
		/// yellow, red.
		/// </summary>
		public static System.Collections.Generic.SortedList<double, System.Drawing.Color> GetColorByFigues(int max, int min, int decimalPoint) {
			System.Collections.Generic.SortedList<double, System.Drawing.Color> colors = new System.Collections.Generic.SortedList<double, System.Drawing.Color>();
			double step = Math.Pow(10, -decimalPoint);
			// Rounding absorbs floating error in the division. If max is below min the count is
			// negative and the list stays empty.
			int count = (int)Math.Round((max - min) / step);
			for(int i = 0; i <= count; i++) {
				// Keys are rounded to decimalPoint places so that i * step yields clean keys such
				// as 0.3. A zero span gives one entry with rate 0.
				colors[Math.Round(min + i * step, decimalPoint)] = GetScaleColor(count == 0 ? 0 : (double)i / count);
			}
			return colors;
		}
		/// <summary>
		/// The same colour scale with one key for each whole number from min to max.
		/// </summary>
		public static System.Collections.Generic.SortedList<int, System.Drawing.Color> GetColorByFigues2(int max, int min) {
			System.Collections.Generic.SortedList<int, System.Drawing.Color> colors = new System.Collections.Generic.SortedList<int, System.Drawing.Color>();
			for(int i = min; i <= max; i++) {
				colors[i] = GetScaleColor(max == min ? 0 : (double)(i - min) / (max - min));
			}
			return colors;
		}
		/// <summary>
		/// Colour at the share rate (0 to 1) of the scale.
		/// </summary>
		private static System.Drawing.Color GetScaleColor(double rate) {
			// Each channel is a clamped tent over rate: 0 gives (0,0,127), 0.25 gives (0,127,255),
			// 0.5 gives (127,255,127) and 1 gives (127,0,0). Clamping keeps every channel within
			// 0..255 for any rate.
			int r = (int)(255 * Math.Min(Math.Max(Math.Min(4 * rate - 1.5, -4 * rate + 4.5), 0), 1));
			int g = (int)(255 * Math.Min(Math.Max(Math.Min(4 * rate - 0.5, -4 * rate + 3.5), 0), 1));
			int b = (int)(255 * Math.Min(Math.Max(Math.Min(4 * rate + 0.5, -4 * rate + 2.5), 0), 1));
			return System.Drawing.Color.FromArgb(r, g, b);
		}
	}
}
