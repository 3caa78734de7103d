using System;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.UI;

namespace Drarevex
{
    /// <summary>
    /// Draw detail propertise of radar chart.
    /// </summary>
    [Serializable]
    public class Radar
    {
        #region Variables
        private Color _BackColor;
        /// <summary>
        /// A new Radar uses the Polygon1 shape, fills the background and shows item names.
        /// </summary>
        private RadarShapeType _ShapeType = RadarShapeType.Polygon1;
        private bool _FillBackground = true;
        private bool _IsShowItemNames = true;
        #endregion

        /// <summary>
        /// Draw detail propertise of radar chart.
        /// </summary>
        public Radar() 
        { 
            // LightGray is the default background color. The other defaults are set where their
            // fields are declared.
            _BackColor = Color.LightGray;
        }

        
        /// <summary>
        /// Represents the property which decision the value of show label or not.
        /// </summary>
        public bool IsShowItemNames  // true
        {
            get { return _IsShowItemNames; }
            set { _IsShowItemNames = value; }
        }

        /// <summary> 
        /// Represents the shape of RadarShapeType. 
        /// </summary>
        public RadarShapeType ShapeType
        {
            get { return _ShapeType; }
            set { _ShapeType = value; }
        }

        /// <summary> 
        /// Represents the Backcolor of chart. 
        /// </summary>
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }


        /// <summary>
        /// Represents the property which indicate whether backcolor filled or not.
        /// </summary>
        public bool FillBackground
        {
            get { return _FillBackground; }
            set { _FillBackground = value; }
        }
    }
}
