/*
 * Draws one chart balloon onto a caller's Graphics. It sizes a label box from the balloon's fixed
 * size or from its measured text, places the box relative to the balloon's anchor point, then
 * paints optional shadows, a white underlay, an outline, the back color and finally the text. The
 * Default type draws the box and a pointed tail as one closed low-tension curve, while the
 * Rectangle type draws a plain box and a straight connector line to the anchor. The fields hold
 * the brushes and Graphics for the current call, and the same Graphics is handed back.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex
{
    class BallonoDrawer
    {
        /// <summary>
        /// Source of every setting read in DrawBalloon; it is fixed at construction, so one drawer
        /// serves one balloon.
        /// </summary>
        private Balloon Balloon;
        private Graphics g;
        private SolidBrush solWhite;
        private SolidBrush solFontColor;
        private SolidBrush solBackcolor;
        private SizeF postitSize;

        public BallonoDrawer(Balloon balloon)
        {
            Balloon = balloon;
        }

        public Graphics DrawBalloon(Graphics graphic)
        {
            g = graphic;
            // An invisible balloon draws nothing and creates no brushes or pen; the Graphics is
            // still returned.
            if (Balloon.Visible)
            {
                solFontColor = new SolidBrush(Balloon.Label.ForeColor);
                solWhite = new SolidBrush(Color.White);
                solBackcolor = new SolidBrush(Balloon.BackColor);

                float LabelWidth = 0;
                float LabelHeight = 0;
                // A value below 1 in either dimension makes both dimensions come from the measured
                // text plus 5 pixels of padding, so a set width is ignored while the height is
                // unset.
                if (Balloon.Width < 1 || Balloon.Height < 1)
                {
                    LabelWidth = g.MeasureString(Balloon.Label.Text, Balloon.Label.Font).Width + 5;
                    LabelHeight = g.MeasureString(Balloon.Label.Text, Balloon.Label.Font).Height + 5;

                }
                else
                {
                    LabelWidth = Balloon.Width;
                    LabelHeight = Balloon.Height;
                }

                postitSize = new SizeF(LabelWidth, LabelHeight);

                // The corner scale sets the tail size and the offsets: one fifth of the width,
                // capped at 10. Example: width 40 gives 8, while width 100 gives 20, which is
                // capped to 10.
                float ScaleCorner = (float)LabelWidth / (float)5;
                if (ScaleCorner > 10)
                {
                    ScaleCorner = 10;
                }
                // The box is shifted left by two scales and raised by its height plus one scale.
                // The tail tip is built at box X plus two scales and box bottom plus one scale, so
                // it lands exactly on the anchor point (Balloon.X, Balloon.Y).
                RectangleF rectLabelPosition = new RectangleF(
                    new PointF(Balloon.X - (float)(ScaleCorner * 2),
                  Balloon.Y - postitSize.Height - (float)(ScaleCorner * 1)),
                   postitSize);


                // For Bottom the box top sits one height less one scale below the anchor, and the
                // tail points are built the same way as above.
                if (Balloon.HeightType == HeightType.Bottom)
                {
                    rectLabelPosition = new RectangleF(
                   new PointF(Balloon.X - (float)(ScaleCorner * 2),
                 Balloon.Y + postitSize.Height - (float)(ScaleCorner * 1)),
                  postitSize);
                }

                // The constructor width of 0.2 is replaced by the line's own width a few lines
                // later.
                Pen r_Pen = new Pen(Balloon.Line.LineColor, 0.2F);
                r_Pen.DashStyle = Balloon.Line.DashStyle;
                r_Pen.DashCap = Balloon.Line.DashCap;
                r_Pen.EndCap = Balloon.Line.EndCap;
                r_Pen.StartCap = Balloon.Line.StartCap;
                r_Pen.Width = Balloon.Line.LineWidth;
                

                PointF[] r_PointF;
                float tension;
                
                if (Balloon.BalloonType == BalloonType.Default)
                {
                    // Seven points run clockwise from the top-left. Points 3 to 5 form the tail on
                    // the bottom edge, one scale on each side of its tip at point 4.
                    r_PointF = new PointF[]{
                    new PointF(rectLabelPosition.X,rectLabelPosition.Y),//왼쪽위 
                    new PointF(rectLabelPosition.X + rectLabelPosition.Width ,rectLabelPosition.Y),//오른쪽 위
                    new PointF(rectLabelPosition.X + rectLabelPosition.Width , rectLabelPosition.Y + rectLabelPosition.Height),//오른쪽아래
                    new PointF(rectLabelPosition.X +(float)(ScaleCorner * 3) , rectLabelPosition.Y + rectLabelPosition.Height),
                    new PointF(rectLabelPosition.X + (float)(ScaleCorner * 2),rectLabelPosition.Y +rectLabelPosition.Height +(float)(ScaleCorner *1)),// 중앙꼭지아래
                    new PointF(rectLabelPosition.X + (float)(ScaleCorner * 1) , rectLabelPosition.Y + rectLabelPosition.Height),
                    new PointF(rectLabelPosition.X,rectLabelPosition.Y+rectLabelPosition.Height),//왼쪽 아래
                    };

                    // Low tension keeps the cardinal spline close to the straight polygon and only
                    // slightly rounds the corners.
                    tension = 0.1F;

                    if (Balloon.IsShadow)
                    {
                        // Two copies of the outline, at offsets 5 and 3, are each filled black at
                        // alpha 30, so the shadow is darker where they overlap.
                        int nOffset = 5;
                        PointF[] r_ShadowPointF = new PointF[]{
                                new PointF(r_PointF[0].X+nOffset,r_PointF[0].Y+nOffset),
                                new PointF(r_PointF[1].X+nOffset,r_PointF[1].Y+nOffset),
                                new PointF(r_PointF[2].X+nOffset,r_PointF[2].Y+nOffset),
                                new PointF(r_PointF[3].X+nOffset,r_PointF[3].Y+nOffset),
                                new PointF(r_PointF[4].X+nOffset,r_PointF[4].Y+nOffset),
                                new PointF(r_PointF[5].X+nOffset,r_PointF[5].Y+nOffset),
                          new PointF(r_PointF[6].X+nOffset,r_PointF[6].Y+nOffset)};
                        g.FillClosedCurve(new SolidBrush(Color.FromArgb(30, Color.Black)), r_ShadowPointF, FillMode.Alternate, tension);

                        nOffset = 3;
                        PointF[] r_ShadowPointF2 = new PointF[]{
                                new PointF(r_PointF[0].X+nOffset,r_PointF[0].Y+nOffset),
                                new PointF(r_PointF[1].X+nOffset,r_PointF[1].Y+nOffset),
                                new PointF(r_PointF[2].X+nOffset,r_PointF[2].Y+nOffset),
                                new PointF(r_PointF[3].X+nOffset,r_PointF[3].Y+nOffset),
                                new PointF(r_PointF[4].X+nOffset,r_PointF[4].Y+nOffset),
                                new PointF(r_PointF[5].X+nOffset,r_PointF[5].Y+nOffset),
                          new PointF(r_PointF[6].X+nOffset,r_PointF[6].Y+nOffset)};
                        g.FillClosedCurve(new SolidBrush(Color.FromArgb(30, Color.Black)), r_ShadowPointF2, FillMode.Alternate, tension);
                    }


                    // A white underlay is painted unless the back color is Transparent, so a
                    // translucent back color blends with white instead of with the chart beneath.
                    if (Balloon.BackColor != Color.Transparent)
                        //FillClosedCurve - This memthod fills the interior of a closed cardinal spline curve, 
                        //which is defined by an array of PointF structures
                        g.FillClosedCurve(solWhite, r_PointF, FillMode.Alternate, tension);

                    //Draw closed cardinal spline curve, which is defined by an array of PointF structures
                    g.DrawClosedCurve(r_Pen, r_PointF, tension, FillMode.Alternate);
                    g.FillClosedCurve(solBackcolor, r_PointF, FillMode.Alternate, tension);
                }
                else if (Balloon.BalloonType == BalloonType.Rectangle)
                {
                    if (Balloon.IsShadow)
                    {
                        int nOffset = 5;
                        RectangleF shadowRect1 = new RectangleF(rectLabelPosition.Left + nOffset, rectLabelPosition.Y + nOffset, rectLabelPosition.Width, rectLabelPosition.Height);
                        g.FillRectangle(new SolidBrush(Color.FromArgb(30, Color.Black)), shadowRect1);

                        nOffset = 3;
                        RectangleF shadowRect2 = new RectangleF(rectLabelPosition.Left + nOffset, rectLabelPosition.Y + nOffset, rectLabelPosition.Width, rectLabelPosition.Height);
                        g.FillRectangle(new SolidBrush(Color.FromArgb(30, Color.Black)), shadowRect2);
                    }

                    if (Balloon.BackColor != Color.Transparent)
                        g.FillRectangle(solWhite, rectLabelPosition);

                    g.DrawRectangle(r_Pen, rectLabelPosition.X, rectLabelPosition.Y, rectLabelPosition.Width, rectLabelPosition.Height);
                    g.FillRectangle(solBackcolor, rectLabelPosition);

                    // The connector runs from the anchor to the middle of the box's bottom edge,
                    // or to its top edge for Bottom. The pen is set to width 1 only for this line.
                    PointF ChartPoint = new PointF(Balloon.X, Balloon.Y);
                    PointF BubblePoint = new PointF(rectLabelPosition.X + rectLabelPosition.Width / 2, rectLabelPosition.Bottom);

                    if (Balloon.HeightType == HeightType.Bottom)
                    {
                        BubblePoint = new PointF(rectLabelPosition.X + rectLabelPosition.Width / 2, rectLabelPosition.Top);
                    }
                    r_Pen.Width = 1;
                    g.DrawLine(r_Pen, ChartPoint, BubblePoint);
                }

                // The text is laid out in the box: placed horizontally by TextLocation and
                // centered vertically. Trailing spaces count when measuring, and overflow ends in
                // an ellipsis.
                StringFormat format = new StringFormat();

               format.Alignment = Balloon.TextLocation;
               format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
               format.Trimming = StringTrimming.EllipsisCharacter;
               format.LineAlignment = StringAlignment.Center;

               g.DrawString(Balloon.Label.Text, Balloon.Label.Font, solFontColor, rectLabelPosition, format);
                solFontColor.Dispose();
                solWhite.Dispose();
                solBackcolor.Dispose();
                r_Pen.Dispose();
            }
            return g;
        }


    }
}
