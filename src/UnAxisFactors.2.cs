/*
 * Holds the settings and computed data for charts drawn without coordinate axes. The settings
 * cover background colour, shadow, text lines, pie type, which value is displayed, label
 * placement, 3D depth, decimal places and a threshold taken from Figures. The data are three float
 * collections (Percentages, Angles, PieFigures), a string collection (ItemNames) and an inner
 * rectangle. The constructor fills every collection and the Axis, so a new instance returns no
 * null references. Accessors store and return values with no checks. The four small classes at the
 * end only bind DrarevexCollectionBase to a float or string element type.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;


// namespace

namespace Drarevex
{
	/// <summary>
	/// UnAxisFactor 非座標系チャートアトリビュート
	/// </summary>
	[Serializable]
	public class UnAxisFactors
	{						
		#region declare variation
		//--------------
		// variation
		//--------------
        private int _PercentLineDisplayValue;
        /// <summary>
        /// The default 3D depth comes from the shared constant Figures.Pie3DWidth, not from a
        /// literal.
        /// </summary>
        private int _Pie3DDepth = Figures.Pie3DWidth;
		/// <summary>
		/// The int.MinValue initializer runs before the constructor body, which then sets 0, so
		/// every constructed instance starts with 0 decimal places.
		/// </summary>
		private int _decimalpoint=int.MinValue;
		private bool _IsEmptyAutoSetting=true;
        private bool _IsFigureTextLine = true;
        private bool _IsShadow = true;
        private Color _BackColor = Color.White;
        private PieType _PieTypes = PieType.Normal;
        private UnAxisDisplayItemType _UnAxisDisplayItemType = UnAxisDisplayItemType.Percent;
        private UnAxisFigureTextLocation _TextLocation = UnAxisFigureTextLocation.Auto;

        private Percentages _Percentages;
        private Angles _Angles;
        private PieFigures _PieFigures;
        private ItemNames _ItemNames;
        private RectangleF _InnerRectangles;
        private Axis _Axis;
		#endregion

		#region Initialize method
		
		//--------------
		// Initialize method
		//--------------
		public UnAxisFactors()
		{
            // These four collections start empty but not null, so callers can read them or add to
            // them at once; a setter can still replace any of them, even with null.
            Percentages = new Percentages();
            Angles = new Angles();
            PieFigures = new PieFigures();
            ItemNames = new ItemNames();
			// The inner rectangle starts as the all-zero RectangleF.
			InnerRectangles=new RectangleF();
			// The field is assigned directly, bypassing the setter; the axis is created with
			// AxisType.Ytype.
			_Axis=new Axis(AxisType.Ytype);
			_decimalpoint=0;
            // The default threshold is read from Figures.PiePercentLineDisplayvalue.
            _PercentLineDisplayValue = Figures.PiePercentLineDisplayvalue;
		}	

		#endregion

		#region Variation accessor method

        //--------------
        // Variation accessor method
        //--------------

        /// <summary>BackColor accessor</summary>
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        /// <summary>IsShadow Accessor</summary>
        public bool IsShadow
        {
            get { return _IsShadow; }
            set { _IsShadow = value; }
        }

		/// <summary>IsFigureTextLine accessor</summary>
		public bool IsFigureTextLine
		{
            get { return _IsFigureTextLine; }
            set { _IsFigureTextLine = value; }
		}

		/// <summary>Axis accessor</summary>
	    [PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Axis Axis
		{
			// The designer attributes above make a page designer persist the axis as nested inner
			// content and show it as an expandable object in the property grid.
			get{return _Axis;}
			set{_Axis=value;}
		}

        /// <summary>PercentLineDisplayValue accessor</summary>
		public int PercentLineDisplayValue
		{
			get{return _PercentLineDisplayValue;}
			set{_PercentLineDisplayValue=value;}
		}

		/// <summary>PercentLineTextLocation accessor</summary>
        public UnAxisFigureTextLocation TextLocation
        {
            get { return _TextLocation; }
            set { _TextLocation = value; }
        }

		/// <summary>Decimalpoint accessor</summary>
		public int Decimalpoint
		{
			get{return _decimalpoint;}
			// Any int is accepted, including negatives; no range is enforced here.
			set{_decimalpoint=value;}
		}

        /// <summary>PieTypes accessor</summary>
        public PieType PieTypes
        {
            get { return _PieTypes; }
            set { _PieTypes = value; }
        }        

        /// <summary>UnAxisDisplayItemType accessor</summary>
        public UnAxisDisplayItemType UnAxisDisplayItemType
        {
            get { return _UnAxisDisplayItemType; }
            set { _UnAxisDisplayItemType = value; }
        }

        /// <summary>Pie3DDepth accessor</summary>
        public int Pie3DDepth
        {
            get { return _Pie3DDepth; }
            // Stored as given; a zero or negative depth is not rejected here.
            set { _Pie3DDepth = value; }
        }

		/// <summary>
		/// Percentages accessor
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Percentages Percentages
		{
			// Hidden from the property grid and from designer serialization, so this collection is
			// not written to page markup.
			get{return _Percentages;}
			set{_Percentages=value;}
		}
        
		/// <summary>
		/// Angles Accessor
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Angles Angles
		{
			get{return _Angles;}
			set{_Angles=value;}
		}

		/// <summary>
		/// PieFigures accessor
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public PieFigures PieFigures
		{
			get{return _PieFigures;}
			set{_PieFigures=value;}
		}

        /// <summary>
        /// ItemNames
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemNames ItemNames
        {
            get { return _ItemNames; }
            set { _ItemNames = value; }
        }     

		/// <summary>
		/// InnerPoints accessor
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectangleF InnerRectangles
        {
            get { return _InnerRectangles; }
            // RectangleF is a struct, so the getter returns a copy; changing that copy leaves the
            // stored rectangle unchanged.
            set { _InnerRectangles = value; }
        }

		/// <summary>
		/// IsEmptyAutoSetting accessor
		/// </summary>
		public bool IsEmptyAutoSetting
		{
			// Starts as true from its field initializer; the constructor leaves it unchanged.
			get{return _IsEmptyAutoSetting;}
			set{_IsEmptyAutoSetting=value;}
		}
		#endregion						
	}

	/// <summary>
	/// Percentages class
	/// </summary>
	[Serializable]
	public class Percentages:DrarevexCollectionBase<float>
    {
    }

	/// <summary>
	/// Angles class
	/// </summary>
	[Serializable]
    public class Angles : DrarevexCollectionBase<float>
    {
    }

	/// <summary>
	/// PieFigures class
	/// </summary>
	[Serializable]
    public class PieFigures : DrarevexCollectionBase<float>
    {
    }
    
    /// <summary>
    /// ItemName class
    /// </summary>
    [Serializable]
    public class ItemNames : DrarevexCollectionBase<string>
    {
    }
}
