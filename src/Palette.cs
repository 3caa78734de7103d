/*
 * Defines the chart colour sets as fixed RGB constants. Palette gives twenty-one series colours
 * plus colours for lines, pens, title, logo, zero line, coordinates, legend text and backgrounds.
 * Palette2 to Palette12 each give only the five colours of IPalette. Every getter returns the same
 * constant colour on each read, so these classes hold no state and any two instances give
 * identical results. Code that holds only an IPalette reaches just DefaultColor1 to DefaultColor5,
 * whichever class is behind it.
 */
using System.Drawing;

namespace Drarevex
{
    /// <summary>
    /// 기본 팔레트. 시리즈 색상 21가지와 축, 격자, 제목, 로고, 범례의 기본 색상.
    /// </summary>
    public class Palette : IPalette
    {
        /// <summary>
        /// FromArgb with three arguments sets alpha to 255, so every series colour here is fully
        /// opaque. This one has the same ARGB value as the framework's Color.RoyalBlue.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(65, 105, 225); } }
        public Color DefaultColor2 { get { return Color.FromArgb(237, 125, 49); } }
        public Color DefaultColor3 { get { return Color.FromArgb(112, 173, 71); } }
        public Color DefaultColor4 { get { return Color.FromArgb(255, 192, 0); } }
        public Color DefaultColor5 { get { return Color.FromArgb(153, 102, 204); } }
        /// <summary>
        /// DefaultColor6 to DefaultColor21 exist only on Palette and are not part of IPalette, so
        /// they are read only through the Palette type itself. The other palette classes stop at
        /// five colours.
        /// </summary>
        public Color DefaultColor6 { get { return Color.FromArgb(0, 176, 240); } }
        public Color DefaultColor7 { get { return Color.FromArgb(220, 20, 60); } }
        public Color DefaultColor8 { get { return Color.FromArgb(46, 139, 87); } }
        public Color DefaultColor9 { get { return Color.FromArgb(210, 105, 30); } }
        public Color DefaultColor10 { get { return Color.FromArgb(106, 90, 205); } }
        /// <summary>
        /// Some values recur in other classes: this one equals Palette4.DefaultColor4,
        /// DefaultColor6 equals Palette2.DefaultColor2, and DefaultColor15 equals
        /// Palette2.DefaultColor4. Each is a separate getter, so changing one leaves the others as
        /// they are.
        /// </summary>
        public Color DefaultColor11 { get { return Color.FromArgb(128, 128, 0); } }
        /// <summary>
        /// Same value as Palette11.DefaultColor2, and DefaultColor18 below matches
        /// Palette11.DefaultColor5.
        /// </summary>
        public Color DefaultColor12 { get { return Color.FromArgb(255, 105, 180); } }
        public Color DefaultColor13 { get { return Color.FromArgb(0, 128, 128); } }
        public Color DefaultColor14 { get { return Color.FromArgb(165, 42, 42); } }
        public Color DefaultColor15 { get { return Color.FromArgb(70, 130, 180); } }
        public Color DefaultColor16 { get { return Color.FromArgb(154, 205, 50); } }
        public Color DefaultColor17 { get { return Color.FromArgb(255, 140, 0); } }
        public Color DefaultColor18 { get { return Color.FromArgb(199, 21, 133); } }
        public Color DefaultColor19 { get { return Color.FromArgb(95, 158, 160); } }
        public Color DefaultColor20 { get { return Color.FromArgb(189, 183, 107); } }
        public Color DefaultColor21 { get { return Color.FromArgb(119, 136, 153); } }

        /// <summary>
        /// The non-series colours start here. DefaultLineColor (128 grey) is darker than
        /// DefualtBackLineColor (191) and DefaultCoodinateColor (217), and lighter than
        /// DefaultZeroLineColor (96).
        /// </summary>
        public Color DefaultLineColor { get { return Color.FromArgb(128, 128, 128); } }
        /// <summary>
        /// Pen, title and legend item text all use plain black. A change to one of them does not
        /// affect the others.
        /// </summary>
        public Color DefaultPenColor { get { return Color.Black; } }
        public Color DefaultTitleColor { get { return Color.Black; } }
        public Color DefaultLogoColor { get { return Color.DimGray; } }
        /// <summary>
        /// At 96 per channel, this is the darkest grey in the class, darker than DefaultLineColor.
        /// </summary>
        public Color DefaultZeroLineColor { get { return Color.FromArgb(96, 96, 96); } }
        /// <summary>
        /// At 217, the lightest of the greys defined here.
        /// </summary>
        public Color DefaultCoodinateColor { get { return Color.FromArgb(217, 217, 217); } }
        public Color DefaultLegendItemForeColor { get { return Color.Black; } }
        /// <summary>
        /// Both back colours are white but are separate members, so either can be changed without
        /// the other.
        /// </summary>
        public Color DefaultBackColor { get { return Color.White; } }
        public Color DefaultInnerBackColor { get { return Color.White; } }
        /// <summary>
        /// At 191, this grey sits between DefaultLineColor and DefaultCoodinateColor in lightness.
        /// </summary>
        public Color DefualtBackLineColor { get { return Color.FromArgb(191, 191, 191); } }
    }

    /// <summary>Sky</summary>
    public class Palette2 : IPalette
    {
        /// <summary>
        /// Sky set: five blues of differing lightness, none of them repeated within the class.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(0, 112, 192); } }
        public Color DefaultColor2 { get { return Color.FromArgb(0, 176, 240); } }
        public Color DefaultColor3 { get { return Color.FromArgb(135, 206, 235); } }
        public Color DefaultColor4 { get { return Color.FromArgb(70, 130, 180); } }
        public Color DefaultColor5 { get { return Color.FromArgb(176, 224, 230); } }
    }

    /// <summary>Soft</summary>
    public class Palette3 : IPalette
    {
        public Color DefaultColor1 { get { return Color.FromArgb(244, 177, 131); } }
        public Color DefaultColor2 { get { return Color.FromArgb(169, 209, 142); } }
        public Color DefaultColor3 { get { return Color.FromArgb(157, 195, 230); } }
        public Color DefaultColor4 { get { return Color.FromArgb(255, 217, 102); } }
        public Color DefaultColor5 { get { return Color.FromArgb(201, 169, 225); } }
    }

    /// <summary>Classic</summary>
    public class Palette4 : IPalette
    {
        public Color DefaultColor1 { get { return Color.FromArgb(0, 0, 128); } }
        public Color DefaultColor2 { get { return Color.FromArgb(128, 0, 0); } }
        public Color DefaultColor3 { get { return Color.FromArgb(0, 128, 0); } }
        public Color DefaultColor4 { get { return Color.FromArgb(128, 128, 0); } }
        public Color DefaultColor5 { get { return Color.FromArgb(128, 0, 128); } }
    }

    /// <summary>Sky2</summary>
    public class Palette5 : IPalette
    {
        public Color DefaultColor1 { get { return Color.FromArgb(30, 144, 255); } }
        /// <summary>
        /// This entry is pure white, the same value as Palette.DefaultBackColor.
        /// </summary>
        public Color DefaultColor2 { get { return Color.FromArgb(255, 255, 255); } }
        public Color DefaultColor3 { get { return Color.FromArgb(100, 149, 237); } }
        public Color DefaultColor4 { get { return Color.FromArgb(173, 216, 230); } }
        public Color DefaultColor5 { get { return Color.FromArgb(25, 25, 112); } }
    }

    /// <summary>Shadow</summary>
    public class Palette6 : IPalette
    {
        /// <summary>
        /// All five are neutral greys, rising from 64 to 192 per channel, so their order runs from
        /// darkest to lightest.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(64, 64, 64); } }
        public Color DefaultColor2 { get { return Color.FromArgb(105, 105, 105); } }
        public Color DefaultColor3 { get { return Color.FromArgb(128, 128, 128); } }
        public Color DefaultColor4 { get { return Color.FromArgb(169, 169, 169); } }
        public Color DefaultColor5 { get { return Color.FromArgb(192, 192, 192); } }
    }

    /// <summary>Cool</summary>
    public class Palette7 : IPalette
    {
        public Color DefaultColor1 { get { return Color.FromArgb(0, 139, 139); } }
        public Color DefaultColor2 { get { return Color.FromArgb(72, 61, 139); } }
        public Color DefaultColor3 { get { return Color.FromArgb(0, 191, 255); } }
        public Color DefaultColor4 { get { return Color.FromArgb(123, 104, 238); } }
        public Color DefaultColor5 { get { return Color.FromArgb(32, 178, 170); } }
    }

    /// <summary>Bright</summary>
    public class Palette8 : IPalette
    {
        /// <summary>
        /// Each colour has at least one channel at 255. This makes it the most saturated of the
        /// sets.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(255, 0, 0); } }
        public Color DefaultColor2 { get { return Color.FromArgb(255, 215, 0); } }
        public Color DefaultColor3 { get { return Color.FromArgb(0, 255, 0); } }
        public Color DefaultColor4 { get { return Color.FromArgb(0, 191, 255); } }
        public Color DefaultColor5 { get { return Color.FromArgb(255, 0, 255); } }
    }

    /// <summary>Dark</summary>
    public class Palette9 : IPalette
    {
        /// <summary>
        /// DefaultColor5 here equals Palette5.DefaultColor5, and DefaultColor4 equals
        /// Palette10.DefaultColor1.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(47, 79, 79); } }
        public Color DefaultColor2 { get { return Color.FromArgb(85, 26, 139); } }
        public Color DefaultColor3 { get { return Color.FromArgb(139, 0, 0); } }
        public Color DefaultColor4 { get { return Color.FromArgb(0, 100, 0); } }
        public Color DefaultColor5 { get { return Color.FromArgb(25, 25, 112); } }
    }

    /// <summary>Green</summary>
    public class Palette10 : IPalette
    {
        /// <summary>
        /// Green set: every colour has green as its largest channel.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(0, 100, 0); } }
        public Color DefaultColor2 { get { return Color.FromArgb(34, 139, 34); } }
        public Color DefaultColor3 { get { return Color.FromArgb(50, 205, 50); } }
        public Color DefaultColor4 { get { return Color.FromArgb(144, 238, 144); } }
        public Color DefaultColor5 { get { return Color.FromArgb(107, 142, 35); } }
    }

    /// <summary>Lover</summary>
    public class Palette11 : IPalette
    {
        /// <summary>
        /// DefaultColor2 and DefaultColor5 repeat Palette.DefaultColor12 and
        /// Palette.DefaultColor18.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(255, 20, 147); } }
        public Color DefaultColor2 { get { return Color.FromArgb(255, 105, 180); } }
        public Color DefaultColor3 { get { return Color.FromArgb(219, 112, 147); } }
        public Color DefaultColor4 { get { return Color.FromArgb(255, 182, 193); } }
        public Color DefaultColor5 { get { return Color.FromArgb(199, 21, 133); } }
    }

    /// <summary>Nature</summary>
    public class Palette12 : IPalette
    {
        /// <summary>
        /// Nature set: the only set that mixes browns, greens and a light blue.
        /// </summary>
        public Color DefaultColor1 { get { return Color.FromArgb(139, 69, 19); } }
        public Color DefaultColor2 { get { return Color.FromArgb(85, 107, 47); } }
        public Color DefaultColor3 { get { return Color.FromArgb(210, 180, 140); } }
        public Color DefaultColor4 { get { return Color.FromArgb(60, 179, 113); } }
        public Color DefaultColor5 { get { return Color.FromArgb(135, 206, 250); } }
    }
}
