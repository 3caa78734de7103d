/*
 * Holds the settings for a radar chart's background: its shape type, whether it is filled, its
 * color, and whether item names are shown. Each property reads or writes one private field with no
 * checks.
 */
using System;
using Drarevex;
using System.Drawing;
using System.Drawing.Design;

namespace Drarevex
{
    /// <summary>
    /// Choices for the radar's outline; Polygon1 is the value a new Radar starts with.
    /// </summary>
    public enum RadarShapeType
    {
        Polygon1,
        Polygon2,
        Circle,
    }
    /// <summary>
    /// Radar图的配置信息
    /// </summary>
    [Serializable]
    public class Radar
    {
        #region 字段
        private Color _BackColor;
        private RadarShapeType _ShapeType = RadarShapeType.Polygon1;
        /// <summary>
        /// Filling the background and showing item names are both on by default.
        /// </summary>
        private bool _FillBackground = true;
        private bool _IsShowItemNames=true;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public Radar()
        {
            // Light gray is the starting background color, set here rather than at the field
            // declaration.
            _BackColor = Color.LightGray;
        }
        /// <summary>
        /// 是否填充背景，默认为是
        /// </summary>
        public bool FillBackground
        {
            get
            {
                return _FillBackground;
            }
            set
            {
                _FillBackground = value;
            }
        }

        public bool IsShowItemNames
        {
            get
            {
                return _IsShowItemNames;
            }
            set
            {
                _IsShowItemNames = value;
            }
        }
       
        /// <summary>
        /// RadarShape的类型
        /// </summary>
        public RadarShapeType ShapeType
        {
            get
            {
                return _ShapeType;
            }
            set
            {
                _ShapeType = value;
            }
        }
        /// <summary>
        /// Radar的背景颜色
        /// </summary>
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
            }
        }
    }
}
