using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Drarevex.specialcharts;

namespace Drarevex
{
    /// <summary>
    /// mycGraph Logo类.
    /// </summary>
    [Serializable]
    public class Logo
    {
        /// <summary>
        /// The constructor always sets this, so it is null only if a caller assigns null.
        /// </summary>
        private Label _Label;

        private StringAlignment _LogoAlign;

        /// <summary>
        /// Defaults are empty text, the palette's logo color, an 8 pt regular font in
        /// Figures.DrarevexFontFamily, and centred placement.
        /// </summary>
        public Logo()
        {
            Palette palette = new Palette();
            Label = new Label();
            Label.Text = "";
            Label.ForeColor = palette.DefaultLogoColor;
            Label.Font = new System.Drawing.Font(Figures.DrarevexFontFamily, 8f, System.Drawing.FontStyle.Regular);
            LogoAlign = StringAlignment.Center;
        }



        /// <summary>
        /// Logo的字体、颜色、文本值  
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        /// <summary>
        /// logo的位置
        /// </summary>
        public StringAlignment LogoAlign
        {
            // As a StringAlignment, this only takes Near, Center or Far.
            get { return _LogoAlign; }
            set { _LogoAlign = value; }
        }

    }
}
