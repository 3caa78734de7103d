/*
 * Plain holder for one real-time entry: an index, a data array, a series item array and a maximum
 * point count. Each property reads or writes its field directly, with no range checks, and arrays
 * are stored by reference.
 */
using System;

namespace Drarevex.WindowsForm4
{
	public class DrarevexRealTimeAttribute
	{
		private int _Index;
		private double[] _DataArray;
		private SeriesItem[] _SeriesItemArray;
		private int _RealTimeMaxDataCount = 20;//实时的时候默认设为20个数据点。
		public DrarevexRealTimeAttribute()
		{
		}

		public int Index
		{
			set
			{
				_Index = value;
			}
			get
			{
				return _Index;
			}
		}

		public double[] DataArray
		{
			set
			{
				_DataArray = value;
			}
			get
			{
				return _DataArray;
			}
		}
		public SeriesItem[] SeriesItemArray
		{
			get
			{
				return _SeriesItemArray;
			}
			set
			{
				_SeriesItemArray = value;
			}
		}

		/// <summary>
		/// Any value is accepted, including zero or negatives, and it replaces the default of 20.
		/// </summary>
		public int RealTimeMaxDataCount
		{
			get
			{
				return _RealTimeMaxDataCount;
			}
			set
			{
				_RealTimeMaxDataCount = value;
			}
		}
	}
}
