/*
 * Carries a single string value on an event argument, read and written through Value. The
 * constructor sets nothing, so Value starts as null until a handler or sender assigns it.
 */
using System;

namespace Drarevex.WindowsForm4
{
    /// <summary>
    /// データバインドのイベント引数クラスです。
    /// </summary>
    public class ChartDataBindingEventArgs : System.EventArgs
    {
        #region メンバー変数

        /// <summary>
        /// Backing store for Value. No validation is done, so null or empty strings pass through
        /// unchanged.
        /// </summary>
        string _Value;

        #endregion

        #region public プロパティ

        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
        #endregion
        #region コンストラクター
        /// <summary>
        /// データバインドのイベント引数クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ChartDataBindingEventArgs()
        {
        }
        #endregion
    }
}
