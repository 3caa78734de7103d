/*
 * Models one data entry of a radar chart as a direction and a force, plus a step count, a
 * visibility flag, and a Line that carries the arrow's drawing style. Both constructors give the
 * line the same default look: a steel-blue stroke of width 1 ending in an arrow anchor. VectorList
 * is a serializable collection of these entries built on DrarevexCollectionBase.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Drarevex;

namespace Drarevex
{
    /// <summary>
    /// Radar中的一条数据
    /// </summary>
    [Serializable]
    public class Vector
    {
        private Line _VertorLine;
        private double _Force;
        private double _Direction;
        private double _Stair;
        /// <summary>
        /// Starts false, so a new Vector reports Visible as false until it is set.
        /// </summary>
        private bool _visible;
        /// <summary>
        /// 用于序列化对象的构造函数
        /// </summary>
        public Vector()
        {
            // Direction, Force and Stair stay at 0 here and Visible stays false; only the line
            // style is set.
            _VertorLine = new Line();
            _VertorLine.EndCap = LineCap.ArrowAnchor;
            _VertorLine.LineColor = Color.SteelBlue;
            _VertorLine.LineWidth = 1f;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="direction">方向</param>
        /// <param name="force">力大小</param>
        public Vector(double direction, double force)
        {
            // This style setup repeats the parameterless constructor's, so a change to the default
            // look must be made in both places.
            _VertorLine = new Line();
            _VertorLine.EndCap = LineCap.ArrowAnchor;
            _VertorLine.LineColor = Color.SteelBlue;
            _VertorLine.LineWidth = 1f;
            // Direction and force are stored as given, with no range or unit checks; Stair and
            // Visible keep their defaults of 0 and false.
            _Direction = direction;
            _Force = force;
        }
        /// <summary>
        /// Vector的强度
        /// </summary>
        public double Force
        {
            get
            {
                return _Force;
            }
            set
            {
                _Force = value;
            }
        }
        /// <summary>
        /// Vector的方向
        /// </summary>
        public double Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                _Direction = value;
            }
        }
        /// <summary>
        /// Vector的台阶数，默认为0
        /// </summary>
        public double Stair
        {
            get
            {
                return _Stair;
            }
            set
            {
                _Stair = value;
            }
        }
        /// <summary>
        /// Vector的样式
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        [Localizable(true)]
        public Line VertorLine
        {
            get
            {
                return _VertorLine;
            }
            set
            {
                // Replacing the line drops the default arrow style; the new value, even null, is
                // used as is.
                _VertorLine = value;
            }
        }
        /// <summary>
        /// 该Vector是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }
    }
    /// <summary>
    /// Vector的集合类
    /// </summary>
    [Serializable]
    public class VectorList : DrarevexCollectionBase<Vector>
    {
        /// <summary>
        /// 用于序列化的构造函数
        /// </summary>
        public VectorList() { }
    }
}
