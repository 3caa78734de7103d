namespace Drarevex {

	using System;

	/// <summary>
	/// Summary description for ChartUtility.
	/// </summary>
	public class ChartUtility {
		public ChartUtility() {
		}
		/// <summary>
		/// Strips thousands separators, parentheses and percent signs before parsing, so "12.5%"
		/// reads as 12.5 and "(1,234)" as 1234. Text that still fails to parse yields "0". A null
		/// argument throws before the try.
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
		/// Unlike CheckDataValidation, a parse failure throws here. Zero is returned unchanged
		/// because its logarithm is undefined. For example, 100 in base 10 gives about 2.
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
		/// Returns NaN rather than 0 on bad input, so callers can tell a missing value from a real
		/// zero.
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
		/// Text that does not parse becomes the string form of DateTime.MinValue.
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
		/// None and Custom give an empty string. Callers may append a digit count, e.g. Number plus
		/// 2 gives "n2".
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
	}
}
