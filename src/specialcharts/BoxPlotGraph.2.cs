/*
 * Draws a vertical box-and-whisker chart for one series onto the shared Graphics, one box per
 * BoxPlots entry, laid out along the category axis. DrawGraph reads the axis factors from the
 * series list, turns each statistic (min, Q1, median, Q3, max, average, outliers) into a pixel
 * offset from the zero line, and draws whiskers, caps, outliers, the filled box, the median bar,
 * the average dot and optional value texts in that order. The box rectangles it builds are kept in
 * an array so a second pass can place each series item's balloon over the box with the same index.
 * Pens and brushes for the current item live in base-class fields that Dispose releases
 * afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;



namespace Drarevex.specialcharts
{
	/// <summary>
	/// Box plot renderer that the chart treats as a coordinate chart with a vertical value axis.
	/// </summary>
	internal sealed class BoxPlotGraph : BaseGraph, ICoordinate
	{
         /// <summary>
         /// Axis factors captured at the start of DrawGraph; GetVarWidth and TempFactor read it, so
         /// both depend on DrawGraph having run first.
         /// </summary>
         AxisFactors tempFactor;
         /// <summary>
         /// Box plots use an X/Y axis frame, so axes, grid and scaling are set up as for other
         /// coordinate charts.
         /// </summary>
         public override CoordinateType GetCoordinateType()
         {
             return CoordinateType.Coordinate;
         }
         /// <summary>
         /// Values are measured up or down the Y axis while categories run along X, so boxes stand
         /// vertically.
         /// </summary>
         public override CoordinativeDirection GetCoordinateDirection()
         {
             return CoordinativeDirection.Vertical;
         }

         /// <summary>
         /// ColumnIndex picks the palette color when an item has no box color of its own, and
         /// SameColumnIndex shifts the box sideways by whole box widths so several series can stand
         /// side by side in one category. Returns the same Graphics after all drawing, including
         /// any balloons.
         /// </summary>
         public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
         {
             // Scaling for every statistic below comes from the Y axis: pixels per unit is
             // UnitPixel divided by Interval.
             tempFactor = this._seriesList.AxisFactor;
             Axis valueAxis = tempFactor.YAxis;

             int shapeCnt = 0;
             //사각 X,Y 위치 배열
             float X = 0;
             float Y = 0;
             // One box rectangle per item in draw order. The balloon pass reads these back by
             // series item index, so a series item with a balloon at an index past the last box
             // plot is skipped.
             RectangleF[] r = new RectangleF[tempseries.BoxPlotList.Count];

             float varWidth = 0;

             shapeCnt = 0;

              // Number of drawing passes; with a value of 1 the outer loop runs once, that pass
              // takes the columns == 0 fill branch, and the balloon pass follows it.
              float seriesColsCount = 1;

             //라인의 끝
             PointF[] p2 = new PointF[tempseries.BoxPlotList.Count];
             // These per-box point arrays are indexed by shapeCnt, like the rectangles, so each
             // box's whisker and cap points stay available after its iteration.
             PointF[] p3 = new PointF[tempseries.BoxPlotList.Count];
             PointF[] p4 = new PointF[tempseries.BoxPlotList.Count];
             PointF[] p5 = new PointF[tempseries.BoxPlotList.Count];

             //90도 꺽은
             PointF[] lp1 = new PointF[tempseries.BoxPlotList.Count];
             PointF[] lp2 = new PointF[tempseries.BoxPlotList.Count];
             PointF[] lp3 = new PointF[tempseries.BoxPlotList.Count];
             PointF[] lp4 = new PointF[tempseries.BoxPlotList.Count];


             // Each pass restarts shapeCnt at zero so box positions and array slots line up again
             // with the first box plot.
             for (int columns = 0; columns < seriesColsCount; columns++)
             {

                 shapeCnt = 0;
                 IEnumerator p = tempseries.BoxPlotList.GetEnumerator();
                 for (int i = 0; i < tempseries.BoxPlotList.Count; i++)
                 {
                     // shapeCnt grows only when an item is read, so it stays equal to the box's
                     // position in BoxPlotList and to its slot in every array.
                     if (p.MoveNext())
                     {
                         BoxPlots pitem = (BoxPlots)p.Current;
                         // A box with an empty BoxColor falls back to the series color, run
                         // through the palette for this ColumnIndex; otherwise its own color is
                         // used with the series transparency.
                         if (pitem.BoxColor == Color.Empty)
                         {
                             Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);

                         }
                         else
                         {
                             Colors = new GraphColor(pitem.BoxColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                         }
                         // An unset series label color is filled in here, once, with the first
                         // box's outline color, and it stays set on the series for later draws.
                         if (tempseries.Label.ForeColor == Color.Empty) tempseries.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                         // With one value per category the automatic width is half an X unit, e.g.
                         // UnitPixel 40 gives a 20 px box; the result is also written back to the
                         // series column width.
                         varWidth = this.GetVarWidth(1, tempseries);
                         tempseries.Column.Width = varWidth;


                         // Each statistic is formatted, passed through CheckDataValidation and
                         // parsed back to float before scaling.
                         string max = ChartUtility.CheckDataValidation(pitem.Max.ToString());
                         string min = ChartUtility.CheckDataValidation(pitem.Min.ToString());
                         string avg = ChartUtility.CheckDataValidation(pitem.Avg.ToString());
                         string max1quartile = ChartUtility.CheckDataValidation(pitem.Q1.ToString());
                         string med = ChartUtility.CheckDataValidation(pitem.Q2_Median.ToString());
                         string max3quartile = ChartUtility.CheckDataValidation(pitem.Q3.ToString());

                         // Pixel offset from the zero line: value times UnitPixel / Interval,
                         // signed by FlagDirectionTop. For example 30 with UnitPixel 40 and
                         // Interval 10 gives 120, so the point is drawn at Zero.Y - 120 when the
                         // flag is 1.
                         float cutHeightmax = tempFactor.FlagDirectionTop * (float.Parse(max) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         float cutHeightmin = tempFactor.FlagDirectionTop * (float.Parse(min) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         float cutHeightavg = tempFactor.FlagDirectionTop * (float.Parse(avg) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         float cutHeightmax1 = tempFactor.FlagDirectionTop * (float.Parse(max1quartile) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         float cutHeightmed = tempFactor.FlagDirectionTop * (float.Parse(med) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         float cutHeightmax3 = tempFactor.FlagDirectionTop * (float.Parse(max3quartile) * (float)(valueAxis.UnitPixel / valueAxis.Interval));
                         SizeF sizef = new SizeF();
                         // Box height spans Q1 to Q3 regardless of which is larger, so swapped
                         // quartiles still give a positive height.
                         sizef = new SizeF(
                             varWidth,
                             Math.Abs(cutHeightmax3 - cutHeightmax1)); //사각형Height

                         // Draw rectangle at column in row
                         RectangleF re = new RectangleF();
                         // Centers the box in its category slot and then shifts it by
                         // SameColumnIndex widths. Example: XMinus.X 50, UnitPixel 40, third item
                         // (shapeCnt 2), FlagDirectionRight 1, width 20, SameColumnIndex 0 gives
                         // 50 + (80 + 20) - 10 = 140, a box from 140 to 160 around the slot center
                         // 150.
                         X = tempFactor.XMinus.X +
                                     ((tempFactor.XAxis.UnitPixel * shapeCnt) +
                                     (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight -
                                     (varWidth * 1 / 2) + SameColumnIndex * varWidth;
                         // The box top is whichever of the Q1 and Q3 edges sits higher on screen,
                         // and the height reaches down to the other.
                         Y = tempFactor.Zero.Y -
                             Math.Max(cutHeightmax3, cutHeightmax1);


                         //shap에 대한 그래픽 한줄 객체 생성
                         tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                         // These brushes and pens are stored in base-class fields, replaced on
                         // every item, and the last set is what Dispose releases.
                         tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);

                         tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                         tempShadowPen.DashCap = tempseries.Line.DashCap;
                         tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                         tempShadowPen.EndCap = tempseries.Line.EndCap;
                         tempShadowPen.StartCap = tempseries.Line.StartCap;

                         tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);



                         // The upper whisker runs at the box's horizontal center from the max down
                         // to Q3.
                         PointF p0 = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmax);
                         PointF p1 = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmax3);
                         // The lower whisker starts at Q3, not Q1, so it runs through the box; the
                         // box is filled later, which covers that inner stretch and leaves only Q1
                         // to min visible.
                         p2[shapeCnt] = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmin);
                         p3[shapeCnt] = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmin);
                         p4[shapeCnt] = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmax3);
                         p5[shapeCnt] = new PointF(X + (sizef.Width / 2), tempFactor.Zero.Y - cutHeightmin);

                         // Whisker color and style come from the item's WhiskerLine, with the main
                         // box color when no line color is set.
                         Color whiskerLineColor = Colors.GraphColorItems.MainColor;

                         if (pitem.WhiskerLine.LineColor != Color.Empty)
                         {
                             whiskerLineColor = pitem.WhiskerLine.LineColor;
                         }

                         Pen whiskerLineStyle = new Pen(whiskerLineColor);
                         try
                         {
                             whiskerLineStyle.Width = pitem.WhiskerLine.LineWidth;
                             whiskerLineStyle.DashStyle = pitem.WhiskerLine.DashStyle;
                             // Straight lines are drawn without antialiasing for crisp pixels, and
                             // the mode is then set to AntiAlias, not restored to its earlier
                             // value; the same pattern repeats for caps and median.
                             this.g.SmoothingMode = SmoothingMode.Default;
                             this.g.DrawLine(whiskerLineStyle, p0, p1);
                             this.g.DrawLine(whiskerLineStyle, p4[shapeCnt], p2[shapeCnt]);
                             this.g.SmoothingMode = SmoothingMode.AntiAlias;
                         }
                         finally
                         {
                             whiskerLineStyle.Dispose();
                         }

                         //브라켓
                         PointF lp0 = new PointF(X, tempFactor.Zero.Y - cutHeightmax);
                         // Horizontal caps at max and min span the full box width, drawn in the
                         // main color.
                         lp1[shapeCnt] = new PointF(X + sizef.Width, tempFactor.Zero.Y - cutHeightmax);
                         lp2[shapeCnt] = new PointF(X, tempFactor.Zero.Y - cutHeightmin);
                         lp3[shapeCnt] = new PointF(X + sizef.Width, tempFactor.Zero.Y - cutHeightmin);


                         Pen whiskerOutLineStyle = new Pen(Colors.GraphColorItems.MainColor);
                         try
                         {
                             this.g.SmoothingMode = SmoothingMode.Default;
                             this.g.DrawLine(whiskerOutLineStyle, lp0, lp1[shapeCnt]);
                             this.g.DrawLine(whiskerOutLineStyle, lp2[shapeCnt], lp3[shapeCnt]);
                             this.g.SmoothingMode = SmoothingMode.AntiAlias;
                             // Max and min texts are right-aligned to the box's right edge and sit
                             // just above their caps, raised by their own measured height.
                             if (pitem.IsShowFigureText == true)
                             {
                                 float computedWidthMax = this.g.MeasureString(pitem.Max.ToString(), pitem.Label.Font).Width;
                                 float computedHeightMax = this.g.MeasureString(pitem.Max.ToString(), pitem.Label.Font).Height;
                                 float computedWidthMin = this.g.MeasureString(pitem.Min.ToString(), pitem.Label.Font).Width;
                                 float computedHeightMin = this.g.MeasureString(pitem.Min.ToString(), pitem.Label.Font).Height;
                                 PointF computedPointMax = new PointF(X + sizef.Width - computedWidthMax, tempFactor.Zero.Y - cutHeightmax - computedHeightMax);
                                 PointF computedPointMin = new PointF(X + sizef.Width - computedWidthMin, tempFactor.Zero.Y - cutHeightmin - computedHeightMin);
                                 SolidBrush maxBrush = new SolidBrush(pitem.Label.ForeColor);
                                 try
                                 {
                                     this.g.DrawString(pitem.Max.ToString(), pitem.Label.Font, maxBrush, computedPointMax);
                                     this.g.DrawString(pitem.Min.ToString(), pitem.Label.Font, maxBrush, computedPointMin);
                                 }
                                 finally
                                 {
                                     maxBrush.Dispose();
                                 }
                             }
                         }
                         finally
                         {
                             whiskerOutLineStyle.Dispose();
                         }

                         //아웃라우팅
                         List<PointF> listout = new List<PointF>();
                         List<string> outstr = new List<string>();

                         // Each outlier is scaled like the other statistics and drawn only as
                         // text; there is no marker shape.
                         foreach (Outlier outlier in pitem.Outliers)
                         {
                             string outValue = ChartUtility.CheckDataValidation(outlier.Value.ToString());
                             float cutOutHeight = tempFactor.FlagDirectionTop * (float.Parse(outValue) * (float)(valueAxis.UnitPixel / valueAxis.Interval));

                             // A series-wide OutlierPointLabel overrides every outlier's color,
                             // text and font, writing into the outlier objects themselves.
                             if (tempseries.BoxPlotsAttributes.OutlierPointLabel != null)
                             {
                                 outlier.ForeColor = tempseries.BoxPlotsAttributes.OutlierPointLabel.ForeColor;
                                 outlier.PointText = tempseries.BoxPlotsAttributes.OutlierPointLabel.Text;
                                 outlier.Font = tempseries.BoxPlotsAttributes.OutlierPointLabel.Font;
                             }

                             // Outliers with no PointText are skipped entirely, including their
                             // value text.
                             if (!string.IsNullOrEmpty(outlier.PointText))
                             {


                                 SolidBrush redBrush = new SolidBrush(outlier.ForeColor);
                                 try
                                 {

                                   float  computedWidth = this.g.MeasureString(outlier.PointText, outlier.Font).Width;
                                   float computedHeight = this.g.MeasureString(outlier.PointText, outlier.Font).Height;
                                    // The outlier text is centered horizontally on the box center
                                    // and raised by a quarter of its height so it sits around the
                                    // outlier's level; the point is stored on the outlier.
                                    outlier.FigurPoint = new PointF(X + (sizef.Width / 2) - (computedWidth / 2), tempFactor.Zero.Y - cutOutHeight - (computedHeight / 4));

                                    this.g.DrawString(outlier.PointText, outlier.Font, redBrush, outlier.FigurPoint);
                                 }
                                 finally
                                 {
                                     redBrush.Dispose();
                                 }

                                 if (pitem.IsShowFigureText == true)
                                 {
                                     SolidBrush maxBrush = new SolidBrush(pitem.Label.ForeColor);
                                     try
                                     {
                                         // The outlier's numeric value goes 7 px to the right of
                                         // the box center at the outlier's level.
                                         PointF valuePoint = new PointF(X + (sizef.Width / 2) + 7, tempFactor.Zero.Y - cutOutHeight);
                                         this.g.DrawString(outlier.Value.ToString(), pitem.Label.Font, maxBrush, valuePoint);
                                     }
                                     finally
                                     {
                                         maxBrush.Dispose();
                                     }
                                 }
                             }



                         }

                         // The box rectangle: top-left at (X, Y), width from GetVarWidth, height
                         // from the Q1 to Q3 span.
                         re = new RectangleF(new PointF(X,
                                     Y),
                                     sizef);

                         // Stores the box's top-left corner and width on the item.
                         pitem.FigurePoint = new PointF(X, Y);

                         pitem.Column.Width = varWidth;
                         // The slot shares shapeCnt with the point arrays; the balloon pass reads
                         // it back by index.
                         r.SetValue(re, shapeCnt);

                         // Fill depends on the series DesignType; any value not matched gets no
                         // fill, only the outline.
                         if (columns == 0)
                         {
                             if (tempseries.Column.DesignType == AreaDesignType.Default)
                             {
                                 //Max와 min이 떨어져서 그림, 사각형
                                 g.FillRectangle(tempSol, r[shapeCnt]);
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Gradation)
                             {
                                 //Max와 min이 떨어져서 그림, 사각형
                                 try
                                 {
                                     // Vertical gradient from main to shadow color. A box whose Q1
                                     // equals Q3 has zero height, which LinearGradientBrush
                                     // rejects, and the empty catch then leaves it unfilled while
                                     // its outline is still drawn.
                                     LinearGradientBrush g2 = new LinearGradientBrush(r[shapeCnt], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                     g.FillRectangle(g2, r[shapeCnt]);
                                 }
                                 catch
                                 {

                                 }
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Dark)
                             {
                                 g.FillRectangle(tempShadowSol, r[shapeCnt]);
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Shadow)
                             {
                                 // In 2D mode a translucent black copy offset 3 px right and down
                                 // is drawn first so the real fill lands on top of it.
                                 if (this._seriesList.IsShow3D == false)
                                 {
                                     RectangleF shadowRect = new RectangleF(
                                                 r[shapeCnt].X + 3,
                                                 r[shapeCnt].Y + 3,
                                                 r[shapeCnt].Width,
                                                 r[shapeCnt].Height);

                                     SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(90, Color.Black));
                                     try
                                     {
                                         g.FillRectangle(shadowBrush, shadowRect);

                                     }
                                     finally
                                     {
                                         shadowBrush.Dispose();
                                     }

                                 }

                                 g.FillRectangle(tempSol, r[shapeCnt]);

                             }

                             // The outline is drawn after the fill so it stays visible over
                             // gradients and shadows.
                             g.DrawRectangle(tempOutLinePen, r[shapeCnt].X, r[shapeCnt].Y, r[shapeCnt].Width, r[shapeCnt].Height);

                         }
                         else if (columns == (seriesColsCount - 1))
                         {
                             if (tempseries.Column.DesignType == AreaDesignType.Default)
                             {
                                 g.FillRectangle(tempSol, r[shapeCnt]);
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Gradation)
                             {
                                 try
                                 {
                                     LinearGradientBrush g2 = new LinearGradientBrush(r[shapeCnt], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                     g.FillRectangle(g2, r[shapeCnt]);
                                 }
                                 catch
                                 {

                                 }
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Dark)
                             {
                                 g.FillRectangle(tempShadowSol, r[shapeCnt]);
                             }
                             else if (tempseries.Column.DesignType == AreaDesignType.Shadow)
                             {
                                 if (this._seriesList.IsShow3D == false)
                                 {
                                     RectangleF shadowRect = new RectangleF(
                                                 r[shapeCnt].X + 3,
                                                 r[shapeCnt].Y + 3,
                                                 r[shapeCnt].Width,
                                                 r[shapeCnt].Height);

                                     SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(90, Color.Black));
                                     try
                                     {
                                         g.FillRectangle(shadowBrush, shadowRect);
                                     }
                                     finally
                                     {
                                         shadowBrush.Dispose();
                                     }
                                 }

                                 g.FillRectangle(tempSol, r[shapeCnt]);
                             }
                             g.DrawRectangle(tempOutLinePen, r[shapeCnt].X, r[shapeCnt].Y, r[shapeCnt].Width, r[shapeCnt].Height);
                         }
                         else
                         {
                             // Passes that are neither first nor last draw only a shadow-colored
                             // outline, no fill.
                             g.DrawRectangle(tempShadowPen, r[shapeCnt].X, r[shapeCnt].Y, r[shapeCnt].Width, r[shapeCnt].Height);
                         }

                         // Q1 and Q3 values are right-aligned to the box edge, each just above its
                         // own quartile line.
                         if (pitem.IsShowFigureText == true)
                         {
                             SolidBrush maxBrush = new SolidBrush(pitem.Label.ForeColor);
                             try
                             {
                                 float computedWidth1 = this.g.MeasureString(pitem.Q1.ToString(), pitem.Label.Font).Width;
                                 float computedHeight1 = this.g.MeasureString(pitem.Q1.ToString(), pitem.Label.Font).Height;
                                 float computedWidth2 = this.g.MeasureString(pitem.Q3.ToString(), pitem.Label.Font).Width;
                                 float computedHeight2 = this.g.MeasureString(pitem.Q3.ToString(), pitem.Label.Font).Height;
                                 PointF computedPoint1 = new PointF(X + sizef.Width - computedWidth1, tempFactor.Zero.Y - cutHeightmax1 - computedHeight1);
                                 PointF computedPoint2 = new PointF(X + sizef.Width - computedWidth2, tempFactor.Zero.Y - cutHeightmax3 - computedHeight2);


                                 this.g.DrawString(pitem.Q1.ToString(), pitem.Label.Font, maxBrush, computedPoint1);
                                 this.g.DrawString(pitem.Q3.ToString(), pitem.Label.Font, maxBrush, computedPoint2);
                             }
                             finally
                             {
                                 maxBrush.Dispose();
                             }

                         }


                         //medon 여부
                         PointF l1 = new PointF(X, tempFactor.Zero.Y - cutHeightmed);
                         // Median bar across the full box width, 2 px thick in the outline color,
                         // drawn after the fill so it shows on top.
                         PointF l2 = new PointF(X + sizef.Width, tempFactor.Zero.Y - cutHeightmed);

                         Pen tempMedianPen = new Pen(Colors.GraphColorItems.OutLineColor);
                         try
                         {
                             tempMedianPen.Width = 2;

                             this.g.SmoothingMode = SmoothingMode.Default;
                             this.g.DrawLine(tempMedianPen, l1, l2);
                             this.g.SmoothingMode = SmoothingMode.AntiAlias;
                         }
                         finally
                         {
                             tempMedianPen.Dispose();
                         }



                         if (pitem.IsShowFigureText == true)
                         {
                             SolidBrush medianValueFontBrush = new SolidBrush(pitem.Label.ForeColor);
                             try
                             {

                                 float computedWidth = this.g.MeasureString(pitem.Q2_Median.ToString(), pitem.Label.Font).Width;
                                 float computedHeight = this.g.MeasureString(pitem.Q2_Median.ToString(), pitem.Label.Font).Height;
                                 PointF computedPoint = new PointF(X + sizef.Width - computedWidth, tempFactor.Zero.Y - cutHeightmed - computedHeight);
                                 this.g.DrawString(pitem.Q2_Median.ToString(), pitem.Label.Font, medianValueFontBrush, computedPoint);
                             }
                             finally
                             {
                                 medianValueFontBrush.Dispose();
                             }
                         }

                         //평균값을 그린다.
                         PointF avgp = new PointF(X + (sizef.Width / 2) - 2, tempFactor.Zero.Y - cutHeightavg - 2);
                         // The average is a 4 by 4 dot whose top-left is shifted 2 px up and left
                         // so it centers on the average point.
                         SolidBrush avgb = new SolidBrush(Colors.GraphColorItems.OutLineColor);
                         try
                         {
                             this.g.FillEllipse(avgb, avgp.X, avgp.Y, 4, 4);
                         }
                         finally
                         {
                             avgb.Dispose();
                         }

                         if (pitem.IsShowFigureText == true)
                         {
                             SolidBrush avgStringBrush = new SolidBrush(pitem.Label.ForeColor);
                             try
                             {
                                 float avgwidth = this.g.MeasureString(Math.Round(pitem.Avg, 2).ToString(), pitem.Label.Font).Width;
                                 // The average text, rounded to two decimals, is centered about 2
                                 // px left of the box center and starts 5 px below the dot's
                                 // center.
                                 PointF avgPoint = new PointF(X + (sizef.Width / 2) - 2 - (avgwidth / 2), tempFactor.Zero.Y - cutHeightavg - 2 + 7);
                                 this.g.DrawString(Math.Round(pitem.Avg, 2).ToString(), pitem.Label.Font, avgStringBrush, avgPoint);
                             }
                             finally
                             {
                                 avgStringBrush.Dispose();
                             }
                         }


                         // Advancing here, after drawing, keeps the next box in the next category
                         // slot.
                         shapeCnt++;
                     }
                 }//end foreach

                 //풍선도움말  처리
                 if (columns == seriesColsCount - 1) //시리즈수만큼 반복을 했다면 
                 {
                     // Balloons belong to series items, not box plots, and are matched to boxes
                     // purely by index i.
                     IEnumerator s = tempseries.items.GetEnumerator();
                     for (int i = 0; i < tempseries.items.Count; i++)
                     {
                         if (s.MoveNext())
                         {
                             SeriesItem item = (SeriesItem)s.Current;
                             // X is the box's horizontal center for every balloon that has a box.
                             if (item.Balloon != null && i < r.Length)
                             {
                                 //풍선도움말이 있을때 처리
                                 //0베이스일때 풍선도움말 위치 생성
                                 item.Balloon.X = r[i].Left + (r[i].Width / 2);
                                 // The balloon goes at the box edge facing away from the X axis
                                 // side: top for a non-negative value with the axis at the bottom,
                                 // bottom for one with the axis on top, and the reverse for
                                 // negative values.
                                 if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                 {
                                     item.Balloon.Y = r[i].Top;
                                 }//+로,X축이 아래에 있을때 - 풍선도움말 위치가 막대그래프 위로 올라간다
                                 else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                 {
                                     item.Balloon.Y = r[i].Bottom;
                                 }//+로,X축이 위에 있을때 - 풍선도움말 위치가 막대그래프 위로 올라간다
                                 else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                 {
                                     item.Balloon.Y = r[i].Bottom;
                                 }// -로,X축이 아래에 있을때 - 풍선도움말 위치가 막대그래프 위로 올라간다
                                 else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                 {
                                     item.Balloon.Y = r[i].Top;
                                 }// -로,X축이 위에 있을때 - 풍선도움말 위치가 막대그래프 위로 올라간다
                                 else
                                 {
                                     // Any axis direction other than Top or Bottom falls back to
                                     // the box top.
                                     item.Balloon.Y = r[i].Top;
                                 }
                                 BallonoDrawer ballonoDrawer = new BallonoDrawer(item.Balloon);
                                 // The drawer returns the Graphics it drew on, which replaces g.
                                 this.g = ballonoDrawer.DrawBalloon(this.g);
                             }
                         }
                     }
                 }
             }
             // Returns the same drawing surface, now holding boxes, texts and balloons.
             return g;
         }

         /// <summary>
         /// Returns the item's own width when it is Custom and positive; otherwise half the X unit
         /// divided by valCount, e.g. UnitPixel 40 and valCount 1 give 20. The computed width is
         /// stored on the current series, but WidthType stays unchanged, so it is recomputed on
         /// every call.
         /// </summary>
         private float GetVarWidth(int valCount, Series item)
         {
             if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
             {
                 return item.Column.Width;
             }
             else
             {
                 float varWidth = 0;
                 float unitPixel = this.tempFactor.XAxis.UnitPixel;
                 int tempCount = valCount;//유효한 데이터
                 // valCount must be nonzero; its only call here passes 1.
                 varWidth = (unitPixel * 1 / 2) / tempCount;
                 tempseries.Column.Width = varWidth;
                 return varWidth;
             }
         }
         /// <summary>
         /// Null checks cover a draw that produced no boxes, where these fields were never set.
         /// </summary>
         public override void Dispose()
         {
             if (this.tempOutLinePen != null) this.tempOutLinePen.Dispose();
             if (this.tempShadowPen != null) this.tempShadowPen.Dispose();
             if (this.tempSol != null) this.tempSol.Dispose();
             if (this.tempShadowSol != null) this.tempShadowSol.Dispose();
         }
         /// <summary>
         /// Axis factors from the most recent DrawGraph; null until it has run.
         /// </summary>
         public AxisFactors TempFactor { get { return tempFactor; } }
     }


    
}
