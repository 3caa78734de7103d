using System.Drawing.Drawing2D;

namespace Drarevex.ChartControl.drarevex.specialcharts
{
    /// <summary>
    /// 項目名表示付きラインは使わない：
    /// ⇒本来は項目にいくつあるというという考えではない
    /// ⇒行列のように大きくくくった中に位置づくもの（全部繋がっている）
    /// 従ってカラフルな表示やヒートマップなどありえない
    /// 散布図とかに使えるかも知れない
    /// </summary>
    class XLineGraph
    {
        /// <summary>
        /// Holds no fields or drawing code; constructing it has no effect.
        /// </summary>
        public XLineGraph(){}
    }
}
