/*
 * Abstract base for chart drawers. A caller first stores the drawing context through one of the
 * DrawGraph overloads that take a Graphics, then calls the abstract DrawGraph(int, int), which
 * draws from those fields and returns the Graphics. The overloads differ only in how many stacking
 * arrays they keep. GetCoordinateType, GetCoordinateDirection and Dispose let each subclass
 * describe its axes and release what it created.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Drarevex
{
    /// <summary>
    /// 基础绘图类, 图形类都继承自己，
    /// </summary>
    abstract class BaseGraph : ICoordinatable
    {
        /// <summary>
        /// 图表的信息集合
        /// </summary>
        protected SeriesList _seriesList;
        

        /// <summary>
        /// 绘图的画板
        /// </summary>
        protected Graphics g;

        /// <summary>
        /// Working series, pens and brushes a subclass fills in while drawing; the radar graph, for
        /// one, builds them from a GraphColor and releases them in its Dispose.
        /// </summary>
        protected Series tempseries;
        protected Pen tempPen;
        protected Pen tempShadowPen;
        protected Pen tempOutLinePen;
        protected SolidBrush tempSol;
        protected SolidBrush tempShadowSol;
        protected SolidBrush WhiteSol;
        protected GraphColor Colors;

        protected PaletteType palettetype;
        /// <summary>
        /// Stacking arrays kept only by the longer overloads; the four-argument overload leaves
        /// whatever an earlier call stored.
        /// </summary>
        protected float[] PreStackarr;
        protected float[] PreStackarr2;
        protected float[] PreStackarr3;
        protected double[] PreStackarrSB;
        /// <summary>
        /// 抽象方法，绘制每一条序列数据
        /// </summary>
        /// <param name="ColumnIndex">当前序列</param>
        /// <returns>绘制完成后的绘图容器</returns>
        public abstract Graphics DrawGraph(int ColumnIndex, int SameColumnIndex);
        public abstract CoordinateType GetCoordinateType();
        public abstract CoordinativeDirection GetCoordinateDirection();
        public abstract void Dispose();

        public void DrawGraph(Graphics graphic, SeriesList seriesList,Series series,PaletteType paletteType)
        {
            this._seriesList = seriesList;
            this.g = graphic;
            this.tempseries = series;
            this.palettetype = paletteType;
        }

        /// <summary>
        /// The ref array parameters are stored as references, so a subclass writing into an element
        /// changes the caller's array, while reassigning the field does not reach the caller.
        /// </summary>
        public void DrawGraph(Graphics graphic, SeriesList seriesList, Series series, PaletteType paletteType, ref float[] StackedMaxArr, ref float[] StackedMaxArr2, ref float[] StackedMaxArr3)
        {
            this._seriesList = seriesList;
            this.g = graphic;
            this.tempseries = series;
            this.palettetype = paletteType;
            this.PreStackarr = StackedMaxArr;
            this.PreStackarr2 = StackedMaxArr2;
            this.PreStackarr3 = StackedMaxArr3;
        }
        public void DrawGraph(Graphics graphic, SeriesList seriesList, Series series, PaletteType paletteType, ref float[] StackedMaxArr, ref float[] StackedMaxArr2, ref float[] StackedMaxArr3,ref double[] StackMaxarrSB)
        {
            this._seriesList = seriesList;
            this.g = graphic;
            this.tempseries = series;
            this.palettetype = paletteType;
            this.PreStackarr = StackedMaxArr;
            this.PreStackarr2 = StackedMaxArr2;
            this.PreStackarr3 = StackedMaxArr3;
            this.PreStackarrSB = StackMaxarrSB;
        }
    }
}
