/*
 * Plain data holders for multi-series real-time charts. Each attribute ties a series index to its
 * numeric data array, its SeriesItem array and a cap on how many data points are kept for that
 * series, which defaults to 20. The collection class adds nothing beyond its generic base.
 */
namespace Drarevex.WindowsForm4
{
    using System;

    /// <summary>
    /// Multi-Series リアルタイムチャート属性クラス
    /// </summary>
    public class DrarevexRealTimeAttribute
    {

        /// <summary>
        /// Series インデックス
        /// </summary>
        private int _Index;

        /// <summary>
        /// Series データ配列
        /// </summary>
        private double[] _DataArray;

        /// <summary>
        /// SeriesItem配列
        /// </summary>
        private SeriesItem[] _SeriesItemArray;
        
        /// <summary>
        /// Series 毎に保持する最大データ件数
        /// </summary>
        private int _RealTimeMaxDataCount = 20;

        /// <summary>
        /// Index starts at 0 and both arrays start null until they are assigned.
        /// </summary>
        public DrarevexRealTimeAttribute()
        {

        }

        /// <summary>
        /// Seriesインデックスアクセサー
        /// </summary>
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        /// <summary>
        /// Seriesデータ配列アクセサー
        /// </summary>
        public double[] DataArray
        {
            get
            {
                return _DataArray;
            }
            set
            {
                // The array reference is stored as given, so later writes through the caller's
                // reference are seen here too.
                _DataArray = value;
            }
        }

        /// <summary>
        /// SeriesItem配列アクセサー
        /// </summary>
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
        /// Series 毎に保持する最大データ件数アクセサー
        /// </summary>
        public int RealTimeMaxDataCount
        {
            get
            {
                return _RealTimeMaxDataCount;
            }
            set
            {
                // Any value is accepted, including 0 or negatives.
                _RealTimeMaxDataCount = value;
            }
        }
    }

    /// <summary>
    /// Multi-Series リアルタイムチャート属性コレクションクラス
    /// </summary>
    public class DrarevexRealTimeAttributeCollection : DrarevexCollectionBase<DrarevexRealTimeAttribute>
    {
        /// <summary>
        /// Inherits all storage and access from DrarevexCollectionBase.
        /// </summary>
        public DrarevexRealTimeAttributeCollection()
        {

        }
    }
}
