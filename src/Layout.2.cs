/*
 * Holds the four rectangles of a chart's overall layout: title, logo, legend and inner area. The
 * class only stores them. Each property reads or writes its backing field directly, with no
 * validation or recomputation, so whatever lays out the chart must set them. It is sealed and
 * [Serializable], and carries the four values as plain data.
 */
using System;
using System.Drawing;

namespace Drarevex
{
    /// <summary>
    /// Hippo图表的整体布局设置
    /// </summary>
    [Serializable]
    public sealed class Layout
    {
        private RectangleF _TitleRectangle;

        private RectangleF _LogoRectangle;

        private RectangleF _LegendRectangle;

        private RectangleF _InnerRectangle;


        #region 构造函数

        /// <summary>
        /// Every rectangle starts empty, at (0, 0) with zero size, which is the same as the fields'
        /// default value.
        /// </summary>
        public Layout()
        {
            _TitleRectangle = new RectangleF();
            _LogoRectangle = new RectangleF();
            _LegendRectangle = new RectangleF();
            _InnerRectangle = new RectangleF();
        }

        #endregion


        #region 属性
        /// <summary>
        /// 标题的矩形区域
        /// </summary>
        public RectangleF TitleRectangle
        {
            get { return _TitleRectangle; }
            set { _TitleRectangle = value; }
        }


        /// <summary>
        /// Logo的矩形
        /// </summary>
        public RectangleF LogoRectangle
        {
            set { _LogoRectangle = value; }
            get { return _LogoRectangle; }
        }

        /// <summary>
        /// 图例的矩形区域
        /// </summary>
        public RectangleF LegendRectangle
        {
            get { return _LegendRectangle; }
            set { _LegendRectangle = value; }
        }


        /// <summary>
        /// 页面内部的矩形区域
        /// </summary>
        public RectangleF InnerRectangle
        {
            get { return _InnerRectangle; }
            set { _InnerRectangle = value; }
        }
        #endregion

    }
}
