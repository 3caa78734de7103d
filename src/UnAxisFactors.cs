/*
 * Holds the settings and working values for single-axis charts such as pies. The constructor gives
 * each instance its own empty float and string collections, a Y-type axis, 0 decimal places and
 * the shared default percentage threshold. Every property is a plain get/set with no checks.
 * Properties marked Browsable(false) with hidden designer serialization hold working data and stay
 * out of the designer, while the rest are user-facing settings. The four collection classes at the
 * end only give typed names to DrarevexCollectionBase over float or string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;

namespace Drarevex
{
    /// <summary>
    /// 一軸グラフ用指標クラス
    /// スタンダード〜3DPIEグラフの管理指標クラス
    /// </summary>
    [Serializable]
    public class UnAxisFactors
    {
        /// <summary>
        /// The depth starts from the shared Figures.Pie3DWidth value and can be changed for each
        /// instance afterwards.
        /// </summary>
        private int         _Pie3DDepth = Figures.Pie3DWidth;
        /// <summary>
        /// The constructor replaces this int.MinValue initializer with 0, so a newly constructed
        /// instance reports 0.
        /// </summary>
        private int         _decimalpoint = int.MinValue; //表示する小数点以下数：基本的に軸で制御-ｎ
        private bool        _IsEmptyAutoSetting = true;
        private bool        _IsFigureTextLine = true;
        private bool        _IsShadow = true;
        private Percentages _Percentages;
        private Angles      _Angles;
        private PieFigures  _PieFigures;
        private ItemNames   _ItemNames;
        private Color       _BackColor = Color.White;
        private RectangleF  _InnerRectangles;
        /// <summary>
        /// The constructor replaces this null with a Y-type axis that belongs to this instance.
        /// </summary>
        private Axis        _Axis = null;
        private PieType     _PieTypes;
        private UnAxisDisplayItemType _UnAxisDisplayItemType;
        /// <summary>
        /// The constructor leaves this null, so code that reads TextLocation must allow for no
        /// location being set.
        /// </summary>
        private UnAxisFigureTextLocation _TextLocation = null;
        private int _PercentLineDisplayValue;

        public UnAxisFactors()
        {
            // Each instance gets its own empty collections, so two factor objects do not share
            // working values.
            this.Percentages = new Percentages();
            this.Angles = new Angles();
            this.PieFigures = new PieFigures();
            this.ItemNames = new ItemNames();
            this.InnerRectangles = new RectangleF();
            this._Axis = new Axis(AxisType.Ytype);
            this._decimalpoint = 0;
            // The threshold is copied from Figures once, at construction, and later changes to the
            // instance do not flow back.
            this._PercentLineDisplayValue = Figures.PiePercentLineDisplayvalue;
        }
        /// <summary>
        /// バックグラウンドカラー
        /// </summary>
        public Color BackColor
        {
            get { return this._BackColor; }
            set { this._BackColor = value; }
        }
        /// <summary>
        /// シャドウを表示するかを設定
        /// </summary>
        public bool IsShadow
        {
            get { return this._IsShadow; }
            set { this._IsShadow = value; }
        }
        /// <summary>
        /// 凡例マーカー付きラインを表示するかを設定
        /// </summary>
        public bool IsFigureTextLine
        {
            get { return this._IsFigureTextLine; }
            set { this._IsFigureTextLine = value; }
        }

        /// <summary>
        /// 円グラフ独自軸
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Axis Axis
        {
            // The setter accepts any value, including null, and replaces the axis the constructor
            // created.
            get { return _Axis; }
            set { _Axis = value; }
        }
        /// <summary>
        /// 表示するパーセント値
        /// </summary>
        public int PercentLineDisplayValue
        {
            get { return _PercentLineDisplayValue; }
            set { _PercentLineDisplayValue = value; }
        }
        /// <summary>
        /// 系列文字の表示位置
        /// </summary>
        public UnAxisFigureTextLocation TextLocation
        {
            get { return _TextLocation; }
            set { _TextLocation = value; }
        }

        /// <summary>
        /// 表示する小数点以下数：
        /// ＊基本的に軸の表示値から取得
        /// 軸がない一軸グラフ用に
        /// </summary>
        public int Decimalpoint
        {
            get { return _decimalpoint; }
            set
            {
                // No range check is made, so negative values and int.MinValue are stored as given.
                _decimalpoint = value;
            }
        }
        /// <summary>
        /// 表示タイプ
        /// </summary>
        public PieType PieTypes
        {
            get { return this._PieTypes; }
            set { this._PieTypes = value; }
        }
        /// <summary>
        /// 表示値の表示フラグをセットする
        /// </summary>
        public UnAxisDisplayItemType UnAxisDisplayItemType
        {
            get { return this._UnAxisDisplayItemType; }
            set { this._UnAxisDisplayItemType = value; }
        }
        /// <summary>
        /// 円グラフ描画の奥行き
        /// </summary>
        public int Pie3DDepth
        {
            get { return this._Pie3DDepth; }
            set { this._Pie3DDepth = value; }
        }

        //////////////////////////////////////////////////////
        //一軸グラフ内部用座標計算変数（シリアライズしない）
        //--------------------------------------------------
        //パーセンテージのHippo.Percentages値
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Percentages Percentages
        {
            // The attributes hide this from the property grid and from designer serialization, so
            // it is not persisted with the other settings.
            get { return this._Percentages; }
            set { this._Percentages = value; }
        }
        //各円グラフ角度のHippo.Angles群
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Angles Angles
        {
            get { return this._Angles; }
            set { this._Angles = value; }
        }
        //各円グラフ枚数(Pie3D)のHippo.PieFigures
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PieFigures PieFigures
        {
            get { return this._PieFigures; }
            set { this._PieFigures = value; }
        }
        //各円グラフ項目文字（グラフは系列が分かれているが、こちらで持たないと描画文字੡グラフ描画の循環に合わない）ItemNames
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemNames ItemNames
        {
            get { return this._ItemNames; }
            set { this._ItemNames = value; }
        }
        //指標作成時の描画エリア：ネサキャン対応処理で後から使用：結構多いので御主理的に
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectangleF InnerRectangles
        {
            // A RectangleF default is all zeros until a caller assigns the real drawing area.
            get { return this._InnerRectangles; }
            set { this._InnerRectangles = value; }
        }
        /// <summary>
        /// 円グラフ軸のカレント値のクリアを実施するかをセットする
        /// </summary>
        public bool IsEmptyAutoSetting
        {
            // Defaults to true when the instance is created.
            get { return this._IsEmptyAutoSetting; }
            set { this._IsEmptyAutoSetting = value; }
        }
    }

    /// <summary>
    /// These four classes declare no members of their own and only fix the element type of
    /// DrarevexCollectionBase.
    /// </summary>
    [Serializable]
    public class Percentages : DrarevexCollectionBase<float> { }
    [Serializable]
    public class Angles : DrarevexCollectionBase<float> { }
    [Serializable]
    public class PieFigures : DrarevexCollectionBase<float> { }
    [Serializable]
    public class ItemNames : DrarevexCollectionBase<string> { }
}
