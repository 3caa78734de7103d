/*
 * Holds a chart title's label, horizontal alignment and icon path. The constructor supplies an
 * empty label in the palette's default title color, using a 10-point regular font from the shared
 * font family and centered alignment, and leaves the icon path null.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.UI;

namespace Drarevex
{
    /// <summary>
    /// Draw set of title properties.
    /// </summary>
    [Serializable]
    public class Title
    {
        /// <summary>
        /// The label carries the text, font and color. PersistenceMode.InnerProperty on its
        /// property persists it as a nested element in page markup.
        /// </summary>
        private Label _Label;
        private String _TitleIconPath;
        private StringAlignment _TitleAlign;
        /// <summary>
        /// Draw default information about title. 
        /// </summary>
        public Title()
        {
            Palette palette = new Palette();
            Label = new Label();
            Label.Text = "";
            Label.ForeColor = palette.DefaultTitleColor;
            Label.Font = new Font( Figures.DrarevexFontFamily   ,  10 , FontStyle.Regular);
            TitleAlign = StringAlignment.Center;
        }

        /// <summary>
        /// Represents the label of  title properties.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        NotifyParentProperty(true)]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        /// <summary>
        /// NotifyParentProperty lets a designer refresh the owning property when this value
        /// changes.
        /// </summary>
        [NotifyParentProperty(true)]
        public StringAlignment TitleAlign
        {
            get { return _TitleAlign; }
            set { _TitleAlign = value; }
        }
        [NotifyParentProperty(true)]
        public String TitleIconPath
        {
            get { return _TitleIconPath; }
            set { _TitleIconPath = value; }
        }
    }
}
