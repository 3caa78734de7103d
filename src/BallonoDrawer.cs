/*
 * Paints one Balloon annotation onto a caller-supplied Graphics. DrawBalloon sizes a box from the
 * balloon's Width and Height, or from the measured label text, and places it relative to the
 * anchor point (X, Y). It then draws either a slightly rounded bubble with a pointed tail or a
 * plain rectangle joined to the anchor by a line, with an optional two-layer shadow, and writes
 * the label inside. The Graphics, brushes and size fields are reassigned on every call, so nothing
 * carries over between draws.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Drarevex
{
	internal class BallonoDrawer
	{
		Balloon Balloon;
		Graphics g;
		SolidBrush solWhite,solFontColor,solBackcolor;
		SizeF postitSize;
		
		public BallonoDrawer(Balloon balloon){
			this.Balloon = balloon;
		}
		/// <summary>
		/// Returns the same Graphics it was given; when the balloon is not Visible, nothing is
		/// drawn and no brush is created.
		/// </summary>
		public Graphics DrawBalloon(Graphics graphic){
			g = graphic;
			if(this.Balloon.Visible){
				solFontColor = new SolidBrush(this.Balloon.Label.ForeColor);
				solWhite = new SolidBrush(Color.White);
				solBackcolor = new SolidBrush(this.Balloon.BackColor);
				
				float width=0;
				float height=0;
				// A width or height below 1 means both dimensions come from the measured label
				// text plus 5 pixels, even if only one of them was unset.
				if((this.Balloon.Width < 1) || (this.Balloon.Height <1)){
					width = g.MeasureString(this.Balloon.Label.Text,this.Balloon.Label.Font).Width +5;
					height = g.MeasureString(this.Balloon.Label.Text,this.Balloon.Label.Font).Height +5;
				}else{
					width = this.Balloon.Width;
					height = this.Balloon.Height;
				}
				
				postitSize = new SizeF(width,height) ;
				// hs scales the tail and the offsets: one fifth of the width, capped at 10. A
				// 30-wide box gives 6; an 80-wide box gives 16, which is cut to 10.
				float hs = width/5f;
				if(hs>10){hs=10;}
					
				// The box sits above the anchor, shifted left by 2*hs and up by height+hs, so the
				// bubble's tail tip (rect.X+2hs, rect.Bottom+hs) lands exactly on (X, Y).
				RectangleF rect = new RectangleF(new PointF(this.Balloon.X-hs*2,this.Balloon.Y - postitSize.Height - hs*1),postitSize); 
				if(this.Balloon.HeightType == HeightType.Bottom){
					rect = new RectangleF(new PointF(this.Balloon.X-hs*2,this.Balloon.Y + postitSize.Height - hs),postitSize);
				}
				
				Pen linePen =new Pen(this.Balloon.Line.LineColor,.2f);
				
				linePen.DashStyle = this.Balloon.Line.DashStyle;
				linePen.DashCap = this.Balloon.Line.DashCap;
				linePen.EndCap = this.Balloon.Line.EndCap;
				linePen.StartCap = this.Balloon.Line.StartCap;
				linePen.Width = this.Balloon.Line.LineWidth;

				StringFormat aFormat;
				
				if(this.Balloon.BalloonType == BalloonType.Bubble){
					// The points run clockwise from the top-left corner; points 3 to 5 form a tail
					// 2*hs wide that dips hs below the bottom edge.
					PointF[] rectPoint = new PointF[7];
					rectPoint[0] = new PointF(rect.X,rect.Y);
					rectPoint[1] = new PointF(rect.X+rect.Width,rect.Y);
					rectPoint[2] = new PointF(rect.X+rect.Width,rect.Y+rect.Height);
					
					rectPoint[3] = new PointF(rect.X + hs*3,rect.Y+rect.Height);
					rectPoint[4] = new PointF(rect.X + hs*2,rect.Y+rect.Height+hs*1);
					rectPoint[5] = new PointF(rect.X + hs*1,rect.Y+rect.Height);
					rectPoint[6] = new PointF(rect.X,rect.Y+rect.Height);

					// A low cardinal-spline tension keeps the curve close to the polygon and only
					// slightly rounds the corners.
					float tension = 0.1f;

					// Two 30-alpha black copies offset by 5 and 3 pixels overlap, so the shadow is
					// darker where both lie.
					if(this.Balloon.IsShadow){
						int dist=5;
						PointF[] rectPointS1 = new PointF[7];
						rectPointS1[0] = new PointF(rectPoint[0].X+dist,rectPoint[0].Y+dist);
						rectPointS1[1] = new PointF(rectPoint[1].X+dist,rectPoint[1].Y+dist);
						rectPointS1[2] = new PointF(rectPoint[2].X+dist,rectPoint[2].Y+dist);

						rectPointS1[3] = new PointF(rectPoint[3].X+dist,rectPoint[3].Y+dist);
						rectPointS1[4] = new PointF(rectPoint[4].X+dist,rectPoint[4].Y+dist);
						rectPointS1[5] = new PointF(rectPoint[5].X+dist,rectPoint[5].Y+dist);
						rectPointS1[6] = new PointF(rectPoint[6].X+dist,rectPoint[6].Y+dist);
						
						
						this.g.FillClosedCurve(new SolidBrush(Color.FromArgb(30,Color.Black)),rectPointS1,System.Drawing.Drawing2D.FillMode.Alternate,tension);

						dist=3;
						PointF[] rectPointS2 = new PointF[7];
						rectPointS2[0] = new PointF(rectPoint[0].X+dist,rectPoint[0].Y+dist);
						rectPointS2[1] = new PointF(rectPoint[1].X+dist,rectPoint[1].Y+dist);
						rectPointS2[2] = new PointF(rectPoint[2].X+dist,rectPoint[2].Y+dist);

						rectPointS2[3] = new PointF(rectPoint[3].X+dist,rectPoint[3].Y+dist);
						rectPointS2[4] = new PointF(rectPoint[4].X+dist,rectPoint[4].Y+dist);
						rectPointS2[5] = new PointF(rectPoint[5].X+dist,rectPoint[5].Y+dist);
						rectPointS2[6] = new PointF(rectPoint[6].X+dist,rectPoint[6].Y+dist);
						
						
						this.g.FillClosedCurve(new SolidBrush(Color.FromArgb(30,Color.Black)),rectPointS2,System.Drawing.Drawing2D.FillMode.Alternate,tension);
						
					}
					// The white base makes a translucent BackColor blend over white instead of
					// over what lies beneath.
					if(this.Balloon.BackColor != Color.Transparent){
						this.g.FillClosedCurve(solWhite,rectPoint,System.Drawing.Drawing2D.FillMode.Alternate,tension);
					}
					this.g.DrawClosedCurve(linePen,rectPoint,tension,System.Drawing.Drawing2D.FillMode.Alternate);
					this.g.FillClosedCurve(solBackcolor,rectPoint,System.Drawing.Drawing2D.FillMode.Alternate,tension);

				}else if(this.Balloon.BalloonType== BalloonType.Rectangle){
					if(this.Balloon.IsShadow){
						int dist=5;
						RectangleF shadow1=new RectangleF(rect.Left+dist,rect.Y+dist,rect.Width,rect.Height);

						this.g.FillRectangle(new SolidBrush(Color.FromArgb(30,Color.Black)),shadow1);
						
						dist=3;
						RectangleF shadow2=new RectangleF(rect.Left+dist,rect.Y+dist,rect.Width,rect.Height);

						this.g.FillRectangle(new SolidBrush(Color.FromArgb(30,Color.Black)),shadow2);
					}

					
					if(this.Balloon.BackColor != Color.Transparent){
						this.g.FillRectangle(solWhite,rect);
					}

					this.g.DrawRectangle(linePen,rect.X,rect.Y,rect.Width,rect.Height);
					this.g.FillRectangle(solBackcolor,rect);

					// Rectangles have no tail, so a line runs from the anchor to the middle of the
					// bottom edge, or of the top edge when the box sits below; its width is forced
					// to 1.
					PointF start = new PointF(this.Balloon.X,this.Balloon.Y);
					PointF end = new PointF(rect.X+rect.Width/2,rect.Bottom);

					if(this.Balloon.HeightType == HeightType.Bottom){
						end = new PointF(rect.X+rect.Width/2,rect.Top);
					}
					linePen.Width = 1f;
					g.DrawLine(linePen,start,end);
					
				}
				// The label is centred vertically, aligned horizontally by TextLocation, and
				// trimmed with an ellipsis when it does not fit the box.
				aFormat = new StringFormat();
				
				aFormat.Alignment = this.Balloon.TextLocation;
				aFormat.FormatFlags = System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
				aFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
				aFormat.LineAlignment = System.Drawing.StringAlignment.Center;

				this.g.DrawString(this.Balloon.Label.Text,this.Balloon.Label.Font,solFontColor,rect,aFormat);

				solFontColor.Dispose();
				solWhite.Dispose();
				solBackcolor.Dispose();
				linePen.Dispose();
			}
			return g;
		}

	}
}
