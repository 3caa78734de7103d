/*
 * Describes one step of a Gantt chart as a serializable settings object holding a label, a
 * completion fraction, a text alignment, a flag for showing the percent, and a color. Each member
 * is a plain get/set pair over a private field. The one exception is Percent, which caps values
 * above 1.0. Nothing here draws anything or validates beyond that cap.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Drarevex;

namespace Drarevex
{
    /// <summary>
    /// GanttProcess表示甘特图的具体步骤
    /// </summary>
    [Serializable]
    public class GanttProcess
    {
        /// <summary>
        /// Completion is stored as a fraction, where 1 means finished, and the Percent setter keeps
        /// it at no more than 1.
        /// </summary>
        private double _ProcessPercent;
        private Label _Label;
        /// <summary>
        /// Defaults to Far, so text sits at the end of the item unless changed.
        /// </summary>
        private StringAlignment _TextLocation = StringAlignment.Far;
        private bool _IsShowPercent = true;
        /// <summary>
        /// Color.Empty marks that no color has been chosen for this process.
        /// </summary>
        private Color _ProcessColor = Color.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GanttProcess()
        {
            // The label is created up front so Label is non-null on a fresh instance, though the
            // setter can later replace it with any value, including null.
            _Label = new Label();
            _TextLocation = StringAlignment.Far;
        }

        /// <summary>
        /// 是否要显示完成百分比
        /// </summary>
        public bool IsShowPercent
        {
            get
            {
                return _IsShowPercent;
            }
            set
            {
                _IsShowPercent = value;
            }
        }
        /// <summary>
        /// 显示在Item中的位置
        /// </summary>
        public StringAlignment TextLocation
        {
            get
            {
                return _TextLocation;
            }
            set
            {
                _TextLocation = value;
            }
        }
        /// <summary>
        /// 用于指定过程的名称样式。
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        [Localizable(true)]
        public Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }
        /// <summary>
        /// 该过程的百分比。
        /// </summary>
        public double Percent
        {
            get
            {
                return _ProcessPercent;
            }
            set
            {
                _ProcessPercent = value;
                // Only the upper bound is enforced: 1.5 becomes 1, while 0.4 or a negative value
                // is stored as given.
                if (_ProcessPercent > 1.0)
                {
                    _ProcessPercent = 1;
                }
            }
        }
        /// <summary>
        /// 单个过程的颜色样式
        /// </summary>
        public Color ProcessColor
        {
            get
            {
                return _ProcessColor;
            }
            set
            {
                _ProcessColor = value;
            }
        }
    }
}
