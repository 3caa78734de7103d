/*
 * Draws one series of a stacked chart, one item at a time, as a cylinder in 3D mode or as a
 * gradient-filled rectangle in 2D mode, piled on what earlier series drew at the same item
 * position. DrawGraph copies the axis factors, counts how many horizontal slots the series list
 * needs, and asks GetVarWidth for the item width. It then turns each item's value into a pixel
 * height, optionally remapped through the Y axis scale-break ranges, and draws it. Per-position
 * running totals (PreStackarr in pixels, PreStackarrSB in raw values) are read and advanced here,
 * so series must be drawn in stacking order. A second pass over the same items places balloons
 * and, for the last series only, the stacked sum labels.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
namespace Drarevex.charts
{
    /// <summary>
    /// Circular Graph Class
    /// </summary>
    internal class StackedCircularGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors taken from the series list at the start of DrawGraph; GetVarWidth and
        /// TempFactor read this field, so they depend on DrawGraph having run first.
        /// </summary>
        private AxisFactors tempFactor;        
        private int columnIndex;
     
        // 3D형태를 유지하기위한 변수.
        private int temp3dStackedrate=1;

        /// <summary>
        /// Return coordination type.
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            // Reports a coordinate-based layout, where positions come from the axis factors rather
            // than from a pie-style layout.
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Get type of axis
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Values grow along the vertical axis: heights come from the Y axis scale and items
            // are spread along X.
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Draw Circular Graph.
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="SameColumnIndex"></param>
        /// <returns></returns>
        public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
        {
            // Must be set before GetVarWidth is called further down, because that method reads
            // tempFactor.
            tempFactor = _seriesList.AxisFactor;            
            this.columnIndex = ColumnIndex;

            // Number of horizontal slots that the series list divides a category's width into; it
            // feeds GetVarWidth and the 2D X offset.
            int singleSeriesWidthIndex = 0;
            float itemPreWidth = 0;

            //시리즈 갯수
            int seriesCount = 1;

            // 3d 형태를 유지하기위한 변수
            int tempstacked3dGraphCount = 0;

            // Counts the series whose chart type name does not contain "stack" in any letter case;
            // the 3D depth is then multiplied by 1 plus that count, e.g. two such series give a
            // depth of ThreeDstepDepth times 3.
            foreach (Series tempSeries in _seriesList.SeriesCollection)
            {
                
                if (tempSeries.ChartType.ToString().ToLower().IndexOf("stack") <= -1)
                {
                    tempstacked3dGraphCount++;
                    
                }
               

            }
            // 누적형 그래프를 3d로 표현하기 위해 일반그래프 갯수만큼 height를 늘려줌.
            temp3dStackedrate = 1 + tempstacked3dGraphCount;


            // One rectangle per item, indexed by item position; the drawing loop fills it and the
            // balloon pass reads it back to anchor labels.
            RectangleF[] tempColumns = new RectangleF[this.tempseries.items.Count]; //Column의 갯수만큼 할당            
            float XPosition = 0;
            float YPosition = 0;
            float shadowY = 0;
            float tCircularHeight=0; // 원의 높이
            float circularTopY = 0; // 원기둥 윗면의 Y 좌표
            RectangleF tTopRect = new RectangleF();
            RectangleF tbottomRect = new RectangleF();

            //현제 graph가 몇번째 column인지 확인한다.
            if (_seriesList.AxisFactor.AxisItems.Count > 0)
            {
                // Makes all stacked series together count as a single slot, because they share one
                // pile.
                bool isFirstStack = false;
                // The enumerator is advanced in step with the index, and counting simply stops if
                // MoveNext returns false.
                System.Collections.IEnumerator seriesCollectionEnumerator = _seriesList.SeriesCollection.GetEnumerator();
                for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
                {
                    if (seriesCollectionEnumerator.MoveNext())
                    {
                        Series series = (Series)seriesCollectionEnumerator.Current;                        
                        // Circular, Column, Cone and ImageBar series each take their own slot.
                        if (series.ChartType == ChartType.Circular)
                        {
                            singleSeriesWidthIndex = singleSeriesWidthIndex + 1;
                        }
                        else if (series.ChartType == ChartType.Column)
                        {
                            singleSeriesWidthIndex = singleSeriesWidthIndex + 1;
                        }
                        else if (series.ChartType == ChartType.Cone)
                        {
                            singleSeriesWidthIndex = singleSeriesWidthIndex + 1;
                        }
                        else if (series.ChartType == ChartType.ImageBar)
                        {
                            singleSeriesWidthIndex = singleSeriesWidthIndex + 1;
                        }
                        else if (_seriesList.StackType != StackType.NotStacked && _seriesList.AxisFactor.AxisItems.Count > 0)
                        {
                            // Only the first stacked series adds a slot; e.g. a Column series
                            // followed by two series of other types while StackType is stacked
                            // gives 2 slots.
                            if (!isFirstStack)
                            {
                                singleSeriesWidthIndex = singleSeriesWidthIndex + 1;
                            }
                            isFirstStack = true;
                        }
                    }
                }
            }
            // Width of each drawn item, derived from the slot count (see GetVarWidth).
            itemPreWidth = this.GetVarWidth(singleSeriesWidthIndex);

            float tempColumnThickness = 0;
            // In 3D the depth widens with the number of non-stacked series; in 2D the thickness is
            // 1 and is not used for positioning.
            if (_seriesList.IsShow3D)
            {
                // Column의 두께
                tempColumnThickness = tempFactor.ThreeDstepDepth * temp3dStackedrate;
            }
            else
            {
                tempColumnThickness = 1;
            }
            
            
            // This loop runs exactly once with Sort equal to 0, so the balloon pass below always
            // follows the drawing pass.
            for (int Sort = 0; Sort < 1; Sort++)
            {  
                // The index _searcher stays aligned with the enumerator, so it is the item
                // position used for PreStackarr, PreStackarrSB and the stacked sums.
                System.Collections.IEnumerator myEnumerator = this.tempseries.items.GetEnumerator();

                
                // Column만큼 루프
                for (int _searcher = 0; _searcher < this.tempseries.items.Count; _searcher++)
                {
                    
                    myEnumerator.MoveNext();
                    
                    SeriesItem tempItem = (SeriesItem)myEnumerator.Current;


                    // seriesCount starts at 1 and rises once per item, so it is the 1-based item
                    // position used for the X slot and as the index into tempColumns.
                    if (seriesCount > this.tempseries.items.Count)
                    {
                        break;
                    }
                    

                    // Color 객체 생성.
                    if (tempItem.ItemColor != System.Drawing.Color.Empty)
                        Colors = new GraphColor(tempItem.ItemColor, this.tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    else
                        Colors = new GraphColor(this.tempseries.SeriesColor, this.tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);


                    // Mutates the item: an unset label colour becomes this item's outline colour.
                    if (tempItem.Label.ForeColor == System.Drawing.Color.Empty)
                        tempItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                    // Fill color
                    tempPen = new Pen(Colors.GraphColorItems.MainColor);
                    // Line style of circular
                    tempPen.DashCap = this.tempseries.Line.DashCap;
                    // The pen, the other pens and the brushes below are rebuilt for every item
                    // from that item's colour set.
                    tempPen.DashStyle = this.tempseries.Line.DashStyle;


                    // OutLine
                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    // Shadowerline color
                    tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                    // Shadowerline width
                    tempShadowPen.Width = 1;
                    
                    // Fill color
                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    // Shadow color
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);                                       

                    //원의 높이를 구해준다.
                    string tempColumVal = ChartUtility.CheckDataValidation(tempItem.YValue.ToString());

                    // Converts the value into pixels as value times UnitPixel divided by Interval,
                    // signed by FlagDirectionTop; e.g. 30 with UnitPixel 40 and Interval 10 gives
                    // 120 pixels.
                    tCircularHeight = tempFactor.FlagDirectionTop * (float.Parse(tempColumVal) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                    //ScaleBreak를 사용할때.
                    if (_seriesList.AxisFactor.IsScaleBreak)
                    {
                        // Scale-break mode recomputes the height from the raw running total rather
                        // than from the value alone.
                        float unitPixelTotal = 0;
                        int mNumer = 0;
                        float prevRangeEnd = 0;

                        // prevValue is the raw sum of earlier series at this position, and
                        // currValue adds this item's value on top.
                        double prevValue = PreStackarrSB[_searcher];
                        double currValue = PreStackarrSB[_searcher] + tempItem.YValue;

                        #region Scale Break 관련
                        // Ranges are walked in order, and any later range that matches overwrites
                        // the height set by an earlier one. prevRangeEnd is taken from the first
                        // range only. E.g. with ranges 0–100 and 500–600 and currValue 550 from
                        // prevValue 0: the first range gives 550−100=450, then unitPixelTotal
                        // becomes 0+500−100=400 and the second range gives 400−0=400.
                        foreach (AxisScaleRange range in this.tempFactor.YAxis.AxisScaleRanges)
                        {
                            if (mNumer == 0)
                            {
                                unitPixelTotal = unitPixelTotal + (float)range.RangeStart;
                                prevRangeEnd = (float)range.RangeEnd;
                            }
                            else
                            {
                                unitPixelTotal = unitPixelTotal + (float)range.RangeStart - prevRangeEnd;
                            }

                            if (currValue >= range.RangeStart && currValue <= range.RangeEnd)
                            {
                                tempColumVal = ChartUtility.CheckDataValidation((unitPixelTotal - prevValue).ToString());

                                tCircularHeight = tempFactor.FlagDirectionTop * 
                                    (float.Parse(tempColumVal) *
                                    (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                                // When the earlier total already lies inside the same range as the
                                // new total, this item gets zero height.
                                if (prevValue >= range.RangeStart && prevValue <= range.RangeEnd)
                                {
                                    tCircularHeight = 0;
                                }
                            }
                            else if (currValue > range.RangeEnd)
                            {
                                tempColumVal = ChartUtility.CheckDataValidation(System.Convert.ToString(currValue - range.RangeEnd));

                                tCircularHeight = tempFactor.FlagDirectionTop *
                                    (float.Parse(tempColumVal) *
                                    (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            }

                            mNumer++;
                        }
                        #endregion
                    }


                    // Updated only after the height is computed, so the next series at this
                    // position sees this value in prevValue.
                    PreStackarrSB[_searcher] += (double)tempItem.YValue;


                    // Holds the sign of the height, so CircularSize always has a positive height;
                    // e.g. −50 gives a flag of −1 and a size height of 50.
                    int mFlagByTotalBreaks = 1;
                    if ((float)tCircularHeight < 0) mFlagByTotalBreaks = -1;

                    SizeF CircularSize = new SizeF(itemPreWidth, tCircularHeight * mFlagByTotalBreaks);

                    // 가로길이 설정
                    tempItem.Column.Width = itemPreWidth;

                    // 3d
                    PointF tUpEdge = new PointF();
                    // Side edge points of the cylinder: left and right at the base ellipse, and
                    // left and right at the top ellipse.
                    PointF tDownEdge = new PointF();
                    PointF tUpEdgeEllipse = new PointF();
                    PointF tDownEdgeEllipse = new PointF();

                    #region 3D소스
                    if (_seriesList.IsShow3D)
                    {
                        // The ellipse height is 2/5 of the width, capped at the 3D depth; e.g.
                        // width 50 gives 20, cut to 12 if the depth is 12.
                        float tempFigureStyleHeight = CircularSize.Width * (2f / 5f);
                        if (tempFigureStyleHeight > tempColumnThickness)
                        {
                            tempFigureStyleHeight = tempColumnThickness;
                        }
                        
                        // Category centre is XMinus.X plus (UnitPixel × index + UnitPixel/2),
                        // signed by FlagDirectionRight, then shifted left by half the width and
                        // right by the depth; e.g. UnitPixel 80, third item, width 48 gives
                        // 200−24=176 past XMinus.X, plus the depth.
                        XPosition = tempFactor.XMinus.X + ((tempFactor.XAxis.UnitPixel * (seriesCount - 1)) + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight - (itemPreWidth / 2) + tempColumnThickness;

                        //원의 Y축 좌표.
                        shadowY = tempFactor.Zero.Y - PreStackarr[_searcher] - tempColumnThickness;                        
                        // shadowY is the base of this segment (the top of the pile below it), and
                        // circularTopY is where this segment ends, both lifted by the depth.
                        circularTopY = tempFactor.Zero.Y - (tCircularHeight + PreStackarr[_searcher]) - tempColumnThickness;

                        // Records the top-left of the cylinder's top as the item's figure point.
                        tempItem.FigurePoint = new PointF(XPosition, circularTopY);


                        // tTopRect is the ellipse at the segment's base, and tbottomRect is the
                        // ellipse at its top, nudged one pixel by the sign.
                        tTopRect = new RectangleF(new PointF(XPosition, shadowY), new SizeF(CircularSize.Width, tempFigureStyleHeight));
                        tbottomRect = new RectangleF(new PointF(XPosition, circularTopY + mFlagByTotalBreaks), new SizeF(CircularSize.Width, tempFigureStyleHeight));



                        #region 축 방향에 따른 차트 포인트
                        // Top Column Center
                        tUpEdge = new PointF(
                            tTopRect.X,
                            tempFactor.Zero.Y - PreStackarr[_searcher] + tTopRect.Height / 2 - tempColumnThickness);

                        // Left edge at the top ellipse: the base point shifted by the segment
                        // height.
                        tUpEdgeEllipse = new PointF(
                            tTopRect.X,
                            tempFactor.Zero.Y - (tCircularHeight) - PreStackarr[_searcher] + tTopRect.Height / 2 - tempColumnThickness);

                        // Bottom Column Center
                        tDownEdge = new PointF(
                            tTopRect.X + tbottomRect.Width,
                            tempFactor.Zero.Y - PreStackarr[_searcher] + tbottomRect.Height / 2 - tempColumnThickness);

                        // Right edge at the top ellipse, mirroring tUpEdgeEllipse.
                        tDownEdgeEllipse = new PointF(
                            tTopRect.X + tbottomRect.Width,
                            tempFactor.Zero.Y - (tCircularHeight)-PreStackarr[_searcher] + tbottomRect.Height / 2 - tempColumnThickness);                        
                        #endregion
                                               

                        // The balloon pass anchors on this stored ellipse, i.e. the top of the
                        // segment.
                        tempColumns.SetValue(tbottomRect, seriesCount - 1);
                       

                        //실린더의 원의 높낮이에 따른 그라데이션 변경
                        float[] colorfactor1 = { 0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1f };
                        float[] colorpos1 = { 0.0f, 0.4f, 0.6f,0.7f, 0.8f , 1.0f};

                        // Shapes the gradient across the width: the low factor at position 0.4
                        // keeps that band close to the start colour, which gives a highlight
                        // stripe.
                        Blend blend3D1 = new Blend();
                        blend3D1.Factors = colorfactor1;
                        blend3D1.Positions = colorpos1;

                        // The gradient runs horizontally from the left side's mid-height to the
                        // right side's mid-height, from white to the main colour.
                        LinearGradientBrush tlbGrBrush1 = new LinearGradientBrush(
                            new PointF(tUpEdgeEllipse.X, (tUpEdge.Y + tUpEdgeEllipse.Y) / 2),
                            new PointF(tDownEdgeEllipse.X, (tDownEdge.Y + tDownEdgeEllipse.Y) / 2), 
                             Color.White, 
                            Colors.GraphColorItems.MainColor);

                        // The dark design shades from the main colour to the shadow colour instead
                        // of from white.
                        if (tempseries.Column.DesignType == AreaDesignType.Dark)
                        {
                            tlbGrBrush1 = new LinearGradientBrush(
                                new PointF(tUpEdgeEllipse.X, (tUpEdge.Y + tUpEdgeEllipse.Y) / 2),
                                new PointF(tDownEdgeEllipse.X, (tDownEdge.Y + tDownEdgeEllipse.Y) / 2),
                                 Colors.GraphColorItems.MainColor,
                                Colors.GraphColorItems.ShadowColor);
                        }

                        tlbGrBrush1.Blend = blend3D1;


                        //원의 높이와 방향에 따라 좌표 값이 달라진다.
                        #region 축 방향에 따른 앞뒤 원 결정
                        RectangleF rectFront = new RectangleF();
                        RectangleF rectBack = new RectangleF();
                        // The axis direction decides which ellipse is in front; for directions
                        // other than Bottom and Top both stay empty rectangles.
                        if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            rectBack = tTopRect;
                            rectFront = tbottomRect;
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            rectBack = tbottomRect;
                            rectFront = tTopRect;
                        } 
                        #endregion


                        //높이값이 0이 아닌 경우에만 아래 도형들을 그러준다.
                        if (tCircularHeight != 0)
                        {
                            // Back circle
                            g.DrawEllipse(tempOutLinePen, rectBack);
                            // Zero-height items skip the back ellipse and side lines, so an empty
                            // segment leaves only a zero-height body fill.
                            g.FillEllipse(tlbGrBrush1, rectBack);
                            g.DrawLine(tempOutLinePen, tUpEdge, tUpEdgeEllipse);
                            g.DrawLine(tempOutLinePen, tDownEdge, tDownEdgeEllipse);
                        }

                        // FillRectangle needs a positive height, so a positive segment is filled
                        // from its top edge and a negative one from its base edge, always using
                        // the absolute height.
                        if (tCircularHeight >= 0)
                        {
                            g.FillRectangle(tlbGrBrush1, tUpEdgeEllipse.X, tUpEdgeEllipse.Y,
                                tTopRect.Width, tCircularHeight * mFlagByTotalBreaks);
                        }
                        else
                        {
                            g.FillRectangle(tlbGrBrush1, tUpEdge.X, tUpEdge.Y,
                                tTopRect.Width, tCircularHeight * mFlagByTotalBreaks);


                        }

                        // Advances the pixel pile by the signed height, so the next series at this
                        // position starts where this segment ends.
                        PreStackarr[_searcher] = PreStackarr[_searcher] + (float)tCircularHeight;

                        // Front circle
                        if (tCircularHeight != 0)
                        {
                            // The front ellipse is drawn last so that it covers the top of the
                            // body.
                            g.DrawEllipse(tempShadowPen, rectFront);
                            if (tempseries.Column.DesignType == AreaDesignType.Dark)
                            {
                                g.FillEllipse(tempShadowSol, rectFront);
                            }
                            else
                            {
                                g.FillEllipse(tempSol, rectFront);
                            }
                        }




                    }
                    #endregion
                    #region 2D소스
                    else
                    {
                        // With no axis items, the item is centred in its category; otherwise it is
                        // shifted left by half the full group width, e.g. width 16 with 3 slots
                        // shifts it by 24.
                        if (_seriesList.AxisFactor.AxisItems.Count == 0)
                        {
                            XPosition = tempFactor.XMinus.X + ((tempFactor.XAxis.UnitPixel * (seriesCount - 1)) + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight - (itemPreWidth / 2);
                        }
                        else
                        {
                            XPosition = tempFactor.XMinus.X + ((tempFactor.XAxis.UnitPixel * (seriesCount - 1)) + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight - (itemPreWidth * singleSeriesWidthIndex / 2);
                        }


                        // 원형 그래프는 2D 형태에서 하나로 원으로 4면으로 이루어진 사각면을 어둡게 표현해주어야한다.
                        // 기준점 하단
                        if (tCircularHeight >= 0)
                        {
                            // A positive segment's rectangle starts at the new pile top; a
                            // negative one starts at the current base and extends downward.
                            YPosition = tempFactor.Zero.Y - (tCircularHeight + PreStackarr[_searcher]);
                        }
                        else
                        {
                            YPosition = tempFactor.Zero.Y - PreStackarr[_searcher];
                        }
                        // 지정된 위치의 영역에 원통을 그리게된다.
                        PreStackarr[_searcher] = PreStackarr[_searcher] + (float)(tCircularHeight) + 1;

                        // PreStackarr has just grown by the height plus one pixel, which leaves a
                        // one-pixel gap before the next stacked segment in 2D.
                        tempColumns[seriesCount - 1] = new RectangleF(new PointF(XPosition, YPosition), CircularSize);

                        // The 2D blend uses evenly spaced positions, with the strongest
                        // start-colour band at position 0.2.
                        float[] colorpos1 = { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f };
                        float[] colorfactor1 = { 0.8f, 0.2f, 0.7f, 0.8f, 0.9f, 1.0f };

                        Blend blend1 = new Blend();
                        blend1.Factors = colorfactor1;
                        blend1.Positions = colorpos1;

                        // The gradient spans the rectangle's width at its vertical middle, from
                        // white to the fill colour.
                        LinearGradientBrush tlbGrBrush1 = new LinearGradientBrush(
                           new PointF(tempColumns[seriesCount - 1].Left, tempColumns[seriesCount - 1].Top + (tempColumns[seriesCount - 1].Height / 2)),
                            new PointF(tempColumns[seriesCount - 1].Left + tempColumns[seriesCount - 1].Width, tempColumns[seriesCount - 1].Top + (tempColumns[seriesCount - 1].Height / 2)),
                            Color.White, tempSol.Color);
                        if (tempseries.Column.DesignType == AreaDesignType.Dark)
                        {
                            tlbGrBrush1 = new LinearGradientBrush(
                              new PointF(tempColumns[seriesCount - 1].Left, tempColumns[seriesCount - 1].Top + (tempColumns[seriesCount - 1].Height / 2)),
                               new PointF(tempColumns[seriesCount - 1].Left + tempColumns[seriesCount - 1].Width, tempColumns[seriesCount - 1].Top + (tempColumns[seriesCount - 1].Height / 2)),
                               tempSol.Color, tempShadowSol.Color);
                        }
                        tlbGrBrush1.Blend = blend1;





                        // Shadow rect
                        g.DrawRectangle(tempShadowPen, tempColumns[seriesCount - 1].X, tempColumns[seriesCount - 1].Y, tempColumns[seriesCount - 1].Width, tempColumns[seriesCount - 1].Height);


                        // The outline is drawn before the fill, so the fill covers the outline's
                        // inner half.
                        g.FillRectangle(tlbGrBrush1, tempColumns[seriesCount - 1]);
                        // The figure point follows the axis direction; for directions other than
                        // Top and Bottom it keeps its previous value.
                        if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            tempItem.FigurePoint = new PointF(XPosition, YPosition - tCircularHeight);
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            tempItem.FigurePoint = new PointF(XPosition, YPosition);
                        }
                        
                    }
                    #endregion
                    seriesCount++;
                }

                //나중에 Ballon을 그려준다.  

                if (Sort == 0)
                {
                    // Runs after every item is drawn, so balloons and sums sit above this series'
                    // shapes.
                    System.Collections.IEnumerator _myE = this.tempseries.items.GetEnumerator();
                    for (int elseArg = 0; elseArg < this.tempseries.items.Count; elseArg++)
                    {
                        _myE.MoveNext();
                        SeriesItem tempItem = (SeriesItem)_myE.Current;

                        PointF tempYItemPointItem = new PointF();
                        
                        // Labels are centred horizontally on the item's stored rectangle.
                        tempYItemPointItem.X = tempColumns[elseArg].Left + tempColumns[elseArg].Width / 2;
                        // The anchor edge depends on the value's sign and the axis direction, e.g.
                        // a positive value on a bottom axis anchors at the top edge.
                        if (tempItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            tempYItemPointItem.Y = tempColumns[elseArg].Top;
                        }
                        else if (tempItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            tempYItemPointItem.Y = tempColumns[elseArg].Bottom;
                        }
                        else if (tempItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            tempYItemPointItem.Y = tempColumns[elseArg].Bottom;
                        }
                        else if (tempItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            tempYItemPointItem.Y = tempColumns[elseArg].Top;
                        }
                        else
                        {
                            tempYItemPointItem.Y = tempColumns[elseArg].Top;
                        }

                        // The balloon's stored position is overwritten, and the Graphics returned
                        // by the drawer replaces g.
                        if (tempItem.Balloon != null)
                        {
                            tempItem.Balloon.X = tempYItemPointItem.X;
                            tempItem.Balloon.Y = tempYItemPointItem.Y;

                            BallonoDrawer TempBalloonDrawer = new BallonoDrawer(tempItem.Balloon);
                            g = TempBalloonDrawer.DrawBalloon(g);
                        }


                        //Stacked Chart의 누적합을 표시 할 것인가?
                        if (ColumnIndex == _seriesList.SeriesCollection.Count - 1 && _seriesList.IsShowStackedSumFigures)
                        {
                            // Totals are drawn only while drawing the last series of the list with
                            // sum figures enabled, so each position gets one label above the pile.
                            using (SolidBrush tempSolidBrush = new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
                            {
                                string figureFormatString = "";

                                // int.MinValue marks an unset decimal count; otherwise that count
                                // is appended to the format string.
                                if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                                {
                                    figureFormatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
                                }
                                else
                                {
                                    figureFormatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
                                }

                                // Sums are formatted with the Y axis culture, rebuilt from its
                                // name.
                                string _str = _seriesList.AxisFactor.YAxis.CultureInfo.Name;

                                string st = _seriesList.AxisFactor.YAxis.StackedChartSums[elseArg].Sum.ToString(figureFormatString, new CultureInfo(_str));


                                // The label sits 20 pixels above the anchor, or 30 in 3D to clear
                                // the top ellipse, and is centred using its measured width.
                                int tempHeight = 20;
                                if (_seriesList.IsShow3D)
                                {
                                    tempHeight = 30;
                                }

                                PointF StackedSumPosition = new PointF(tempYItemPointItem.X - (g.MeasureString(st, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width / 2), tempYItemPointItem.Y - tempHeight);
                                g.DrawString(st, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font, tempSolidBrush, StackedSumPosition);
                            }
                        }
                    }
                }
            }




            // Returns the same drawing surface, possibly replaced by a balloon drawer.
            return g;
        }
        /// <summary>
        /// Get the part width.
        /// </summary>
        /// <param name="valCount"></param>
        /// <returns></returns>
        private float GetVarWidth(int valCount)
        {
            // Item width is 3/5 of a category's pixel width divided by the slot count, with 3D
            // forcing a single slot and 0 treated as 1; e.g. UnitPixel 80 with 2 slots gives 24.
            float momo = 0;
            float XUnit = tempFactor.XAxis.UnitPixel;
            int tempvalCount = valCount;
            if (_seriesList.IsShow3D)
            {
                tempvalCount = 1;
            }
            if (tempvalCount == 0)
            {
                tempvalCount = 1;
            }
            momo = (XUnit * 3 / 5) / tempvalCount;

            // Element width is capped at Figures.ColumnValueRecWidth, Dynamic keeps the computed
            // value, and Tight uses the whole unit less 2 pixels, e.g. 80/2−2=38.
            if (tempseries.Column.WidthType == ColumnWidthType.Element)
            {
                if (momo > Figures.ColumnValueRecWidth)
                {
                    momo = Figures.ColumnValueRecWidth;
                }

            }
            else if (tempseries.Column.WidthType == ColumnWidthType.Dynamic)
            {

            }
            else if (tempseries.Column.WidthType == ColumnWidthType.Tight)
            {

                momo = (XUnit) / tempvalCount -2;

            }
            
            return momo;
        }
        /// <summary>
        /// Dispose graphics object.
        /// </summary>
        public override void Dispose()
        {
            // Releases the outline pen, shadow pen and both brushes currently held in the shared
            // fields; the null checks allow Dispose before any drawing.
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

        /// <summary>
        /// Null until DrawGraph has run.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }

        /// <summary>
        /// Relies on the base constructor; state is set up in DrawGraph.
        /// </summary>
        public StackedCircularGraph()
            : base()
        {
        }



    }
}
