/*
 * Draws a chart legend onto a GDI+ Graphics: an optional header row of column captions, optional
 * dashed vertical lines between item groups, and then each group's rows of value, percent, icon
 * and name cells. DrawLegendBox is the entry point. It stores the graphics, legend and start point
 * in fields and measures the four header captions once, and those widths size both the header
 * columns and every row cell, so the columns line up. DrawLegendBoxItem writes each row's and
 * cell's rectangle back into the legend objects before DrawLegendItem reads them. DrawLegendItem
 * creates per-row pens and brushes in fields that DrawIcon and DrawPoint then use to draw a small
 * glyph for the item's chart type. Dispose releases whichever of those fields are set when it
 * runs.
 */
using System;
using System.Linq;
using System.Drawing;
using Drawing2D = System.Drawing.Drawing2D;

namespace Drarevex
{
    /// <summary>
    /// Keeps drawing state in fields between the public call and its helpers. The private methods
    /// rely on DrawLegendBox having set box, g, startPoint and the four widths first. Before that,
    /// box and g are null and the widths are zero.
    /// </summary>
    class LegendBoxDrawer : IDisposable
    {
        /// <summary>
        /// Set by DrawLegendBox and read by every private method for layout flags, colors, sizes
        /// and location.
        /// </summary>
        private LegendBox box;                                              //绘制图例的源   
        private Graphics g;                                                 //绘制图例图形
        /// <summary>
        /// Each width is a header caption's measured width plus 3 pixels. The header columns and
        /// the row cells both use these values, so a cell sits directly under its caption.
        /// </summary>
        private float valueWidth, percentWidth, iconWidth, nameWidth;       //数值，百分比，图标，文本的宽度
        /// <summary>
        /// These four header column rectangles are rebuilt for each header. DrawHeader only updates
        /// the columns used by the current LegendFormat, so the others keep whatever they held
        /// before.
        /// </summary>
        private RectangleF hItemRecvalue;    //表头数值列
        private RectangleF hItemRecpercent;  //表头百分比列
        private RectangleF hItemRecicon;     //表头图标列
        private RectangleF hItemRecname;     //表头文本列

        /// <summary>
        /// This is the last header rectangle drawn by DrawLegendBox. The vertical lines read its
        /// Height, and the ChartType.None icon reads its Left and Right. If no header was drawn, it
        /// keeps its earlier value, which is an empty rectangle on a fresh drawer.
        /// </summary>
        private RectangleF RecHeader;         //表头边框

        /// <summary>
        /// p is a black outline pen, pp uses the palette outline color and ppp uses the palette
        /// shadow color. linePen copies the item's line style. DrawLegendItem replaces all four for
        /// each row. The Stepline 3D icon also replaces linePen.
        /// </summary>
        private Pen p, pp, ppp,linePen;                                        //图例画笔
        /// <summary>
        /// sol fills icons in the item's icon color and ForSol writes the item's text. WhiteSol
        /// fills the hollow point shapes. DrawPoint sets SolPoint from sol's color each time it
        /// runs.
        /// </summary>
        private SolidBrush sol, ForSol, WhiteSol, SolPoint;                        //图例画刷
        /// <summary>
        /// Palette-derived colors for the current row. Its outline and shadow colors feed pp and
        /// ppp.
        /// </summary>
        private GraphColor colors;
        private SolidBrush SolValue;                                    //数据画刷
        private SolidBrush SolPercent;                                  //百分比画刷
        private SolidBrush SolIcon;                                     //图标画刷
        private SolidBrush SolName;                                     //图例画刷
        /// <summary>
        /// This is the legend's top-left corner. Headers and vertical lines are offset from it, and
        /// DrawPoint uses it to rebuild the clip region.
        /// </summary>
        private PointF startPoint;                                      //开始绘制点

        /// <summary>
        /// The constructor sets nothing. Every field is filled during DrawLegendBox and the methods
        /// it calls.
        /// </summary>
        public LegendBoxDrawer()
        {
        }
        /// <summary>
        /// 绘制表头
        /// </summary>
        /// <param name="HeaderRectangle">表头矩形</param>
        private void DrawHeader(RectangleF HeaderRectangle)
        {
            using(Pen pen = new Pen(box.Header.DivideLineColor))
            {
                pen.DashStyle = Drawing2D.DashStyle.Dash;
                pen.EndCap = Drawing2D.LineCap.DiamondAnchor;
                pen.StartCap = Drawing2D.LineCap.DiamondAnchor;
            }
            // One brush per caption color. These replace the field values each time a header is
            // drawn.
            SolValue = new SolidBrush(box.Header.ValueLabel.ForeColor);
            SolPercent = new SolidBrush(box.Header.PercentLabel.ForeColor);
            SolIcon = new SolidBrush(box.Header.IconLabel.ForeColor);
            SolName = new SolidBrush(box.Header.NameLabel.ForeColor);
            // Captions are centered both ways in their columns. A caption too long for its column
            // is cut with an ellipsis.
            System.Drawing.StringFormat fo = new StringFormat();
            fo.Trimming = StringTrimming.EllipsisCharacter;
            fo.Alignment = StringAlignment.Center;
            fo.LineAlignment = StringAlignment.Center;
            // DisplayFormatControl makes GDI+ render Unicode format control characters as visible
            // glyphs instead of hiding them.
            fo.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // Columns are placed left to right in the fixed order value, percent, icon, name, each
            // starting where the previous one ends and taking the full header height. For example,
            // with Value_Icon_Name, X = 10, valueWidth = 40 and iconWidth = 30, the value column
            // starts at 10, the icon column at 50 and the name column at 80.
            switch (box.LegendFormat)
            {
                case LegendFormat.Icon_Name:
                    // The icon column starts at the header's left edge because this format has no
                    // value or percent column.
                    hItemRecicon = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, fo);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, fo);
                    break;

                case LegendFormat.Percent_Icon_Name:
                    // The percent column starts at the left edge, and the icon and name columns
                    // are shifted right by percentWidth.
                    hItemRecpercent = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, percentWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + percentWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + percentWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font, SolPercent, hItemRecpercent, fo);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, fo);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, fo);
                    break;

                case LegendFormat.Value_Icon_Name:
                    // The value column starts at the left edge, and the icon and name columns are
                    // shifted right by valueWidth.
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font, SolValue, hItemRecvalue, fo);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, fo);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, fo);
                    break;

                case LegendFormat.Value_Percent_Icon_Name:
                    // With all four columns, each X is the header's X plus the widths of every
                    // column to its left.
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecpercent = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y, percentWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font, SolValue, hItemRecvalue, fo);
                    g.DrawString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font, SolPercent, hItemRecpercent, fo);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, fo);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, fo);
                    break;

                // Any other format draws no captions, and the column rectangles keep their
                // previous values.
                default: 
                    break;
            }
        }
        /// <summary>
        /// 绘制图例方框
        /// </summary>
        /// <param name="graphic">用来画图的绘图板</param>
        /// <param name="legendbox">绘制图例的源</param>
        /// <param name="StartPoints">开始绘制时的点</param>
        /// <param name="paletteType">绘图板的颜色数组</param>
        public void DrawLegendBox(Graphics graphic, LegendBox legendbox, PointF StartPoints, params PaletteType[] paletteType)
        {
            // These go into fields because DrawHeader, DrawLegendBoxItem, DrawLegendItem, DrawIcon
            // and DrawPoint read them rather than taking them as parameters.
            box = legendbox;
            g = graphic;
            startPoint = StartPoints;
            //表头的宽
            valueWidth = g.MeasureString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font).Width + 3;
            // Widths are measured with the caller's Graphics, so they follow its units and DPI.
            // The +3 leaves a small gap between adjacent columns.
            percentWidth = g.MeasureString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font).Width + 3;
            iconWidth = g.MeasureString(box.Header.IconLabel.Text, box.Header.IconLabel.Font).Width + 3;
            nameWidth = g.MeasureString(box.Header.NameLabel.Text, box.Header.NameLabel.Font).Width + 3;
            //图例的宽
            float boxWidth = box.LegendBoxItems[0].BoxRectangle.Width;
            // One header is drawn above each column of groups. There are LegendItemSetCount
            // columns, but never more headers than there are items.
            if (box.IsShowHeader)
            {
                // For example, with LegendItemSetCount = 3 and two items, headers are drawn for z
                // = 0 and z = 1, and then z = 2 exceeds the last index and the loop breaks.
                for (int z = 0; z < box.LegendItemSetCount; z++)
                {
                    if (z > box.LegendBoxItems.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        // Header z starts boxWidth * z to the right of the start point and is
                        // Figures.LegendHeaderHeight tall. After the loop, RecHeader holds the
                        // rightmost header drawn.
                        RecHeader = new RectangleF(new PointF(startPoint.X + boxWidth * z, startPoint.Y), new SizeF(boxWidth, Figures.LegendHeaderHeight));
                        DrawHeader(RecHeader);
                    }
                }
            }
            // Vertical separators are only considered when there are at least two items.
            if (box.IsVerticalLine && box.LegendBoxItems.Count > 1)
            {
                for (int n = 0; n < box.LegendItemSetCount; n++)
                {
                    if (n > box.LegendBoxItems.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        // The test compares against LegendItemSetCount, not the item count. For
                        // example, with 3 columns and 2 items, lines are drawn at the right edge
                        // of both items.
                        if (n != box.LegendItemSetCount - 1)
                        {
                            // The line runs down the item's right edge.
                            RectangleF recboxitem = box.LegendBoxItems[n].BoxRectangle;
                            float starty = startPoint.Y;
                            float height = box.Height;
                            // When a header is shown, the line starts below it and is shortened by
                            // its height. Both ends are then inset by 5 pixels. For example, with
                            // Y = 0, box.Height = 100 and a 20-pixel header, the line runs from y
                            // = 25 to y = 95.
                            if (box.IsShowHeader)
                            {
                                starty += RecHeader.Height;
                                height -= RecHeader.Height;
                            }
                            PointF pointLeft = new PointF(recboxitem.Right, starty + 5);
                            PointF pointRight = new PointF(recboxitem.Right, starty + height - 5);
                            // Each line gets its own dashed pen in the legend's vertical line
                            // color, disposed right after drawing.
                            using (Pen verticalLinePen = new Pen(box.VerticalLineColor))
                            {
                                verticalLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                g.DrawLine(verticalLinePen, pointLeft, pointRight);
                            }

                        }
                    }
                }
            }
            // lengendCount is the index of the current item in LegendBoxItems. It also selects
            // that item's entry in paletteType.
            int lengendCount = 0;
            bool IsDivideLine = true;
            foreach (LegendBoxItem boxitem in box.LegendBoxItems)
            {
                // The background is painted per item rectangle, before the item's contents. It is
                // skipped when BackColor is Color.Empty.
                if (box.BackColor != Color.Empty)
                {
                    using (SolidBrush bgcolorb = new SolidBrush(box.BackColor))
                    {
                        g.FillRectangle(bgcolorb, boxitem.BoxRectangle);
                    }
                }
                if (box.IsDivideLine)                                           //是否设置分割线
                {
                    // For a legend above or below the chart, an item gets a divider only if
                    // another item exists LegendItemSetCount positions later, that is, in the next
                    // row of groups. For example, with 3 columns and 5 items, items 0 and 1 get a
                    // divider (indices 3 and 4 exist) and items 2, 3 and 4 do not.
                    if (box.Location == LegendLocation.Top || box.Location == LegendLocation.Bottom)    //图例在图的上方或者下方时
                    {
                        IsDivideLine = false;
                        if (box.LegendItemSetCount < box.LegendBoxItems.Count)          //当图例组数大与单行图例的个数时
                        {
                            // Reading the later index is the existence test. When it is out of
                            // range, the exception is swallowed and IsDivideLine stays false.
                            try
                            {
                                LegendBoxItem nextitem = box.LegendBoxItems[lengendCount + box.LegendItemSetCount];
                                IsDivideLine = true;

                            }
                            catch
                            {
                               
                            }
                        }
                    }
                    else
                    {
                        // For other locations, every item except the last gets a divider.
                        if (lengendCount != box.LegendBoxItems.Count - 1)            //最后一点不设置分割线
                        {
                            IsDivideLine = true;
                        }
                        else
                        {
                            IsDivideLine = false;
                        }
                    }
                }
                else
                {
                    // With dividers switched off on the legend, no item draws one.
                    IsDivideLine = false;
                }
                // paletteType is indexed by item position, so it needs at least as many entries as
                // there are items, or this line throws IndexOutOfRangeException.
                DrawLegendBoxItem(boxitem, IsDivideLine, paletteType[lengendCount]);       //绘制一个组图例
                lengendCount++;    
            }
        }
        /// <summary>
        /// 绘制图例里单个图例
        /// </summary>
        /// <param name="boxitem">单个图例的源</param>
        /// <param name="IsDivideLine">是否绘制分割线</param>
        /// <param name="paletteTYPE">绘图板的颜色数组</param>
        private void DrawLegendBoxItem(LegendBoxItem boxitem, bool IsDivideLine, PaletteType paletteTYPE)
        {
            // The item's rectangle bounds all of its rows in grouped mode. In ungrouped mode only
            // its top-left corner is used, as the origin of a grid.
            RectangleF recboxitem = boxitem.BoxRectangle;                       //每一个图例的矩形背景
            int legendCount = 0;
            int cellCount = 0;
            float x = recboxitem.X;
            foreach (LegendRow row in boxitem.Rows)                             //在每个图例组中绘制图例
            {
                // In grouped mode the item's height is split equally among its rows, stacked top
                // to bottom. For example, with a height of 60 and 3 rows, each row is 20 tall and
                // row 1 starts at Y + 20.
                if (box.IsGrouping)
                {
                    row.ItemRectangle = new RectangleF(recboxitem.X, recboxitem.Y + recboxitem.Height / boxitem.Rows.Count * legendCount, recboxitem.Width, recboxitem.Height / boxitem.Rows.Count);
                }
                else
                {
                    // In ungrouped mode rows flow into a grid LegendItemSetCount wide. index is
                    // the grid row and index1 the grid column. For example, with
                    // LegendItemSetCount = 3, row 4 lands in grid row 1, column 1. A set count of
                    // zero would throw DivideByZeroException here.
                    int index = legendCount / box.LegendItemSetCount;
                    int index1 = legendCount % box.LegendItemSetCount;
                    // A grid cell is offset by the header width per column and by
                    // Figures.LegendBoxHeight per row. Its width is the whole legend's width.
                    row.ItemRectangle = new RectangleF(recboxitem.X + index1 * box.Header.Width, recboxitem.Y + Figures.LegendBoxHeight * index, box.Width, Figures.LegendBoxHeight);
                }
                // x restarts at each row's left edge and advances by one column width per cell.
                x = row.ItemRectangle.X;
                // Cells take their positions from the row's own cell order, using the same widths
                // as the header columns. A cell of any other type gets no rectangle and does not
                // advance x.
                foreach (LegendCell cell in row.Cells)
                {
                    cellCount = 0;
                    switch (cell.HeaderType)
                    {
                        case LegendHeaderCellType.Value:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, valueWidth, row.ItemRectangle.Height);
                            x = x + valueWidth;
                            break;
                        case LegendHeaderCellType.Percent:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, percentWidth, row.ItemRectangle.Height);
                            x = x + percentWidth;
                            break;
                        case LegendHeaderCellType.Icon:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, iconWidth, row.ItemRectangle.Height);
                            x = x + iconWidth;
                            break;
                        case LegendHeaderCellType.Name:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, nameWidth, row.ItemRectangle.Height);
                            x = x + nameWidth;
                            break;
                        default:
                            break;
                    }
                }
                // Drawing must come after the loop above, because DrawLegendItem reads the
                // CellRectangle values just assigned.
                DrawLegendItem(row, paletteTYPE);
                
                // In grouped mode a divider is drawn once per item, after its last row, along that
                // row's bottom edge.
                if (box.IsGrouping && legendCount == boxitem.Rows.Count - 1)
                {
                    if (IsDivideLine)
                    {
                        // Only the top edge of this rectangle is used, so the dashed line spans
                        // the row's full width at row.Y + row.Height.
                        RectangleF recLegend = new RectangleF(row.ItemRectangle.X, row.ItemRectangle.Y + row.ItemRectangle.Height, row.ItemRectangle.Width, 10);
                        using (Pen divideLinePen = new Pen(box.DivideLineColor))
                        {
                            divideLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            g.DrawLine(divideLinePen, recLegend.Left, recLegend.Top, recLegend.Right, recLegend.Top);
                        }
                    }
                }
                legendCount++;
            }
        }
        /// <summary>
        /// 绘制图例
        /// </summary>
        /// <param name="row">图例的源</param>
        /// <param name="paletteType">绘图板的颜色数组</param>
        private void DrawLegendItem(LegendRow row, PaletteType paletteType)
        {
            // legendItem and row.Item refer to the same object. Both forms are used below.
            LegendItem legendItem = row.Item;
            RectangleF legendRectangle = row.ItemRectangle;
            RectangleF rectangle = new RectangleF();

            // One StringFormat is shared by every cell in the row. Its Alignment is reset before
            // each use.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;


            // The pen copies the item's dash and cap settings, but its width is fixed at 3
            // whatever the item specifies.
            linePen = new Pen(row.Item.Line.LineColor);
            linePen.DashCap = row.Item.Line.DashCap;
            linePen.DashStyle = row.Item.Line.DashStyle;
            linePen.EndCap = row.Item.Line.EndCap;
            linePen.StartCap = row.Item.Line.StartCap;
            linePen.Width = 3;
            sol = new SolidBrush(row.Item.IconColor);
            ForSol = new SolidBrush(row.Item.Label.ForeColor);
            WhiteSol = new SolidBrush(Color.White);
            // The palette colors come from the icon color and paletteType. Their outline and
            // shadow colors become pp and ppp, which the 3D icon variants use for edges.
            colors = new GraphColor(row.Item.IconColor, 0, paletteType);
            p =new Pen(Color.Black);
            pp = new Pen(colors.GraphColorItems.OutLineColor);
            ppp=new Pen(colors.GraphColorItems.ShadowColor);

            foreach (LegendCell cell in row.Cells)
            {
                rectangle = cell.CellRectangle;
                switch (cell.HeaderType)
                {
                    // A value is written only for items with IsDetailView set and a chart type
                    // other than None. It is right-aligned so numbers line up in the column.
                    case LegendHeaderCellType.Value:
                        if (row.Item.IsDetailView)
                        {
                            if (row.Item.LegendBoxType != ChartType.None)
                            {
                                format.Alignment = StringAlignment.Far;
                                string str = string.Empty;
                                str = row.Item.Value;
                                g.DrawString(str, row.Item.Label.Font, ForSol, rectangle, format);
                            }
                        }
                        break;

                    case LegendHeaderCellType.Percent:
                        if (row.Item.IsDetailView)
                        {
                            if (legendItem.LegendBoxType != ChartType.None)
                            {
                                format.Alignment = StringAlignment.Far;
                                // The percent is written as its string form followed by "%", also
                                // right-aligned.
                                g.DrawString("" + row.Item.Percent + "%", row.Item.Label.Font, ForSol, rectangle, format);
                            }
                        }
                        break;

                    case LegendHeaderCellType.Icon:
                        format.Alignment = StringAlignment.Center;
                        // The icon area is 15 by 11 pixels, centered horizontally in the cell and
                        // 1 pixel below its top. For example, with a cell at X = 50 and width 30,
                        // the icon starts at 50 + 15 - 7 = 58.
                        RectangleF RectDraw = new RectangleF(rectangle.X + ((rectangle.Width / 2) - 7), rectangle.Y + 1, 15, 11);
                        DrawIcon(legendItem, RectDraw);
                        break;

                    case LegendHeaderCellType.Name:
                        format.Alignment = StringAlignment.Near;
                        // The name is left-aligned and is skipped for items whose chart type is
                        // None.
                        if (legendItem.LegendBoxType != ChartType.None)
                        {
                            g.DrawString(row.Item.Label.Text, row.Item.Label.Font, ForSol, rectangle, format);
                        }
                        break;

                    default: 
                        break;
                }
            }
        }
        /// <summary>
        /// 绘制图标
        /// </summary>
        /// <param name="item">图标的源</param>
        /// <param name="REgend1">绘图板</param>
        private void DrawIcon(LegendItem item, RectangleF REgend1)
        {

            // The six reference points are: point1 top-center, point2 bottom-left, point3
            // bottom-right, point4 top-left, point5 the center and point6 right-middle. Several
            // icon shapes are built from these, and some branches overwrite them.
            PointF point1 = new PointF(REgend1.Left + (REgend1.Width / 2), REgend1.Top);
            PointF point2 = new PointF(REgend1.Left, REgend1.Bottom);
            PointF point3 = new PointF(REgend1.Right, REgend1.Bottom);
            PointF point4 = new PointF(REgend1.Left, REgend1.Top);
            PointF point5 = new PointF(REgend1.Left + (REgend1.Width / 2), REgend1.Top + (REgend1.Height / 2));
            PointF point6 = new PointF(REgend1.Right, REgend1.Top + (REgend1.Height / 2));

            ChartType chartType = item.LegendBoxType;
            AreaType areaType = item.AreaType;
            Line line = item.Line;
            Points points = new Points();
            // The point marker's size is half the icon height. With the usual 11-pixel icon that
            // is 5.5.
            points.Width = REgend1.Height / 2;
            // The marker's color, type and image are copied only when the item has a Point.
            // Otherwise the new Points keeps the values its constructor gives it.
            if (item.Point != null)
            {
                points.Color = item.Point.Color;
                points.PointType = item.Point.PointType;
                points.PointImage = item.Point.PointImage;
            }



            // Blend factors are applied at the matching positions across the gradient, from white
            // at the left to the icon color at the right. The factors dip at 0.4 and reach full
            // color at the right edge. This gradient brush is used only by the Circular,
            // StackedCircular and Cone icons.
            float[] f1 = { 0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1.0f };
            float[] f2 = { 0, 0.4f, 0.6f, 0.7f, 0.8f, 1 };
            Drawing2D.Blend b = new Drawing2D.Blend();
            b.Factors = f1;
            b.Positions = f2;

            Drawing2D.LinearGradientBrush lineBrush = new Drawing2D.LinearGradientBrush(REgend1, Color.White, sol.Color, Drawing2D.LinearGradientMode.Horizontal);
            lineBrush.Blend = b;
            switch (chartType)
            {
                case ChartType.Line:
              
                    // The area variant draws a five-point polygon: top-left, down to the center,
                    // across to right-middle, then bottom-right and bottom-left. This gives a
                    // filled shape whose top edge drops and then flattens.
                    if (item.AreaType == AreaType.LineArea)
                    {

                        PointF[] lineAreaLegend = { point4, point5, point6, point3, point2 };

                        if (item.IsUse3D)
                        {
                            // The 3D area is four copies of the polygon, starting 2 pixels right
                            // and moving 1 pixel left and down each step. For example, its
                            // top-left corner goes from (Left + 2, Top) to (Left - 1, Top + 3).
                            // The first and last copies are filled and edged with the shadow pen,
                            // and the middle two are only outlined, which suggests depth.
                            for (int i = 0; i < 4; i++)
                            {
                                point4 = new PointF(REgend1.Left + 2 - i, REgend1.Top + i);
                                point5 = new PointF(REgend1.Left + REgend1.Width / 2 + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                point2 = new PointF(REgend1.Left + 2 - i, REgend1.Bottom - 2 + i);
                                point3 = new PointF(REgend1.Right + 2 - i, REgend1.Bottom - 2 + i);
                                point6 = new PointF(REgend1.Right + 2 - i, REgend1.Top + REgend1.Height / 2 + i);

                                lineAreaLegend = new PointF[] { point4, point5, point6, point3, point2 };
                                if (i == 0 || i == 3)
                                {
                                    g.FillPolygon(sol, lineAreaLegend);
                                    g.DrawPolygon(ppp, lineAreaLegend);
                                }
                                else
                                {
                                    g.DrawPolygon(ppp, lineAreaLegend);
                                }
                            }
                        }
                        else
                        {
                            // The flat area is outlined in black and filled in the icon color.
                            g.DrawPolygon(p, lineAreaLegend);
                            g.FillPolygon(sol, lineAreaLegend);
                        }
                    }
                    else
                    {
                        if (item.IsUse3D)
                        {
                            // The 3D line is six parallel horizontal strokes starting at Top + 2,
                            // each shifted 1 pixel left and down. The first and last use the
                            // shadow pen and the middle four use the item's line pen, so the band
                            // has darker edges.
                            for (int n3d = 0; n3d < 6; n3d++)
                            {
                                if (n3d == 0 || n3d == 5)
                                {
                                    g.DrawLine(ppp, new PointF(REgend1.Left - n3d, REgend1.Top + 2 + n3d), new PointF(REgend1.Right - n3d, REgend1.Top + 2 + n3d));
                                }
                                else
                                {
                                    g.DrawLine(linePen, new PointF(REgend1.Left - n3d, REgend1.Top + 2 + n3d), new PointF(REgend1.Right - n3d, REgend1.Top + 2 + n3d));
                                }
                            }

                        }
                        else
                        {
                            // The flat line crosses the icon at mid-height, and the point marker
                            // is drawn centered on it.
                            g.DrawLine(linePen, new PointF(REgend1.Left, REgend1.Top + (REgend1.Height / 2)), new PointF(REgend1.Right, REgend1.Top + (REgend1.Height / 2)));

                            if (points != null)
                            {
                                // The marker is a square of side points.Width centered on the
                                // icon's center. For example, with an icon at (58, 1, 15, 11), the
                                // side is 5.5 and the square starts at (62.75, 3.75).
                                RectangleF RecLegdPoint = new RectangleF(REgend1.Left + (REgend1.Width / 2) - points.Width / 2, REgend1.Top + (REgend1.Height / 2) - points.Width / 2, points.Width, points.Width);
                                DrawPoint(points, RecLegdPoint);
                            }
                        }
                    }
                    break;
                // StackedLine draws exactly as Line for the area variant. Its plain line variant
                // has no 3D form and always draws a flat line with a marker.
                case ChartType.StackedLine:
                if (item.AreaType == AreaType.LineArea)
                    {
                            PointF[] stackedlineLgend = { point4, point5, point6, point3, point2 };

                            if (item.IsUse3D)
                            {
                            for (int i = 0; i < 4; i++)
                            {
                                point4 = new PointF(REgend1.Left + 2 - i, REgend1.Top + i);
                                point5 = new PointF(REgend1.Left + REgend1.Width / 2 + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                point2 = new PointF(REgend1.Left + 2 - i, REgend1.Bottom - 2 + i);
                                point3 = new PointF(REgend1.Right + 2 - i, REgend1.Bottom - 2 + i);
                                point6 = new PointF(REgend1.Right + 2 - i, REgend1.Top + REgend1.Height / 2 + i);

                                stackedlineLgend = new PointF[] { point4, point5, point6, point3, point2 };
                                if (i == 0 || i == 3)
                                {
                                    g.FillPolygon(sol, stackedlineLgend);
                                    g.DrawPolygon(ppp, stackedlineLgend);
                                }
                                else
                                {
                                    g.DrawPolygon(ppp, stackedlineLgend);
                                }
                            }
                        }
                        else
                        {
                            
                            {
                                g.DrawPolygon(p, stackedlineLgend);
                                g.FillPolygon(sol, stackedlineLgend);
                            }
                 

                        }
                    }
                    else
                    {
                        g.DrawLine(linePen, new PointF(REgend1.Left, REgend1.Top + (REgend1.Height / 2)), new PointF(REgend1.Right, REgend1.Top + (REgend1.Height / 2)));

                        if (points != null)
                        {
                            RectangleF RecLegdPoint = new RectangleF(REgend1.Left + (REgend1.Width / 2) - points.Width / 2, REgend1.Top + (REgend1.Height / 2) - points.Width / 2, points.Width, points.Width);
                            DrawPoint(points, RecLegdPoint);
                        }
                    }
                    break;
                case ChartType.Spline:
                // The curve passes through just two points at mid-height, so it renders as a
                // straight segment. The tension of 0.6 has no visible effect with only two points.
                // A centered marker follows.
                PointF[] splinePoints = new PointF[2];
                splinePoints.SetValue(new PointF(REgend1.Left, REgend1.Top + (REgend1.Height / 2)), 0);
                    splinePoints.SetValue(new PointF(REgend1.Right, REgend1.Top + (REgend1.Height / 2)), 1);
                    g.DrawCurve(linePen, splinePoints, 0.6f);

                    if (points != null)
                    {
                        RectangleF RecLegdPoint = new RectangleF(REgend1.Left + (REgend1.Width / 2) - points.Width / 2, REgend1.Top + (REgend1.Height / 2) - points.Width / 2, points.Width, points.Width);
                        DrawPoint(points, RecLegdPoint);
                    }
                    break;
                case ChartType.StackedSpline:
                // StackedSpline is drawn the same way as Spline.
                PointF[] stackedsplinePoints = new PointF[2];
                    stackedsplinePoints.SetValue(new PointF(REgend1.Left, REgend1.Top + (REgend1.Height / 2)), 0);
                    stackedsplinePoints.SetValue(new PointF(REgend1.Right, REgend1.Top + (REgend1.Height / 2)), 1);
                    g.DrawCurve(linePen, stackedsplinePoints, 0.6f);

                    if (points != null)
                    {
                        RectangleF RecLegdPoint = new RectangleF(REgend1.Left + (REgend1.Width / 2) - points.Width / 2, REgend1.Top + (REgend1.Height / 2) - points.Width / 2, points.Width, points.Width);
                        DrawPoint(points, RecLegdPoint);
                    }
                    break;
                // The pie icon is a 250-degree sector starting at 0 degrees, which GDI+ sweeps
                // clockwise from the positive x-axis. In 3D, three sectors are outlined with the
                // palette outline pen at Y + 2, Y + 1 and Y, and then the filled sector is drawn
                // on top at Y - 1.
                case ChartType.Pie:
                    {
                        if (item.IsUse3D)
                        {
                            for (int cou = 0; cou < 4; cou++)
                            {
                                RectangleF REgend2 = new RectangleF(REgend1.X , REgend1.Y + 2 - cou, REgend1.Width, REgend1.Height);
                                if (cou == 3)
                                {
                                    g.FillPie(sol, REgend2.X, REgend2.Y, REgend2.Width, REgend2.Height, 0, 250);
                                }
                                else
                                {
                                    g.DrawPie(pp, REgend2, 0, 250);
                                }
                            }
                        }
                        else
                        {
                            g.DrawPie(p, REgend1, 0, 250);
                            g.FillPie(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height, 0, 250);
                        }
                    }
                    break;
                // Doughnut icons are drawn exactly like pie icons, with the same sector and 3D
                // stacking.
                case ChartType.Doughnut:
                    {
                        if (item.IsUse3D)
                        {
                            for (int cou = 0; cou < 4; cou++)
                            {
                                RectangleF REgend2 = new RectangleF(REgend1.X, REgend1.Y + 2 - cou, REgend1.Width, REgend1.Height);
                                if (cou == 3)
                                {
                                    g.FillPie(sol, REgend2.X, REgend2.Y, REgend2.Width, REgend2.Height, 0, 250);
                                }
                                else
                                {
                                    g.DrawPie(pp, REgend2, 0, 250);
                                }
                            }
                        }
                        else
                        {
                            g.DrawPie(p, REgend1, 0, 250);
                            g.FillPie(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height, 0, 250);
                        }
                    }
                    break;
                // The 3D form fills and outlines two triangles sharing the top-center apex. One is
                // the front face down to the bottom-left corner and a point 5 pixels in from the
                // right. The other is a side face from that point up to the right edge, 3 pixels
                // above the bottom. The flat form is a single triangle from point1 to the bottom
                // corners.
                case ChartType.Pylamid:
                    {
                        if (item.IsUse3D)
                        {
                            PointF xxx = new PointF(REgend1.X + REgend1.Width / 2, REgend1.Top);
                            PointF aaa = new PointF(REgend1.X + 5, REgend1.Bottom - 3);
                            PointF qqq = new PointF(REgend1.X, REgend1.Bottom);
                            PointF eee = new PointF(REgend1.X + REgend1.Width - 5, REgend1.Bottom);
                            PointF bbb = new PointF(REgend1.Right, REgend1.Bottom - 3);
                            g.FillPolygon(sol, new PointF[] { xxx, qqq, eee });
                            g.FillPolygon(sol, new PointF[] { xxx, eee, bbb });
                            g.DrawPolygon(pp, new PointF[] { xxx, qqq, eee });
                            g.DrawPolygon(pp, new PointF[] { xxx, eee, bbb });

                        }
                        else
                        {
                            g.DrawPolygon(p, new PointF[] { point1, point2, point3 });
                            g.FillPolygon(sol, new PointF[] { point1, point2, point3 });
                        }
                    }
                    break;
                // The 3D column is five rectangles of width Width - 5 and height Height / 2,
                // starting at X + 5 and shifting 1 pixel left and down each step. For example, the
                // rectangle goes from (X + 5, Top) to (X + 1, Top + 4). The first and last are
                // filled and edged with the shadow pen, and the middle three are only outlined.
                // The flat form is a filled rectangle over the whole icon.
                case ChartType.Column:
                    {
                        if (item.IsUse3D)
                        {
                            for (int n3d = 0; n3d < 5; n3d++)
                            {
                                RectangleF recLegendColumn3D = new RectangleF(REgend1.X + 5 - n3d, REgend1.Top + n3d, REgend1.Width - 5, REgend1.Height / 2);
								if(n3d == 0 || n3d == 4)
                            	{
									g.FillRectangle(sol, recLegendColumn3D.X, recLegendColumn3D.Y, recLegendColumn3D.Width, recLegendColumn3D.Height);
									g.DrawRectangle(ppp, recLegendColumn3D.X, recLegendColumn3D.Y, recLegendColumn3D.Width, recLegendColumn3D.Height);
                            	}
                            	else
                            	{
									g.DrawRectangle(ppp, recLegendColumn3D.X, recLegendColumn3D.Y, recLegendColumn3D.Width, recLegendColumn3D.Height);
                            	}
							}
                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // StackedColumn uses the same five-step 3D rectangles and the same flat rectangle
                // as Column.
                case ChartType.StackedColumn:
                    {
                        if (item.IsUse3D)
                        {

                            for (int n3d = 0; n3d < 5; n3d++)
                            {
                                RectangleF recLegendStackedColumn3D = new RectangleF(REgend1.X + 5 - n3d, REgend1.Top + n3d, REgend1.Width - 5, REgend1.Height / 2);
								if(n3d == 0 || n3d == 4)
                            	{
									g.FillRectangle(sol, recLegendStackedColumn3D.X, recLegendStackedColumn3D.Y, recLegendStackedColumn3D.Width, recLegendStackedColumn3D.Height);
									g.DrawRectangle(ppp, recLegendStackedColumn3D.X, recLegendStackedColumn3D.Y, recLegendStackedColumn3D.Width, recLegendStackedColumn3D.Height);
                            	}
                            	else
                            	{
									g.DrawRectangle(ppp, recLegendStackedColumn3D.X, recLegendStackedColumn3D.Y, recLegendStackedColumn3D.Width, recLegendStackedColumn3D.Height);
                            	}
                            }
                             

                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // Bar icons are drawn exactly like Column icons, with no horizontal orientation of
                // their own.
                case ChartType.Bar:
                    {
                        if (item.IsUse3D)
                        {
                            for (int n3d = 0; n3d < 5; n3d++)
                            {
                                RectangleF recLegendBar3D = new RectangleF(REgend1.X + 5 - n3d, REgend1.Top + n3d, REgend1.Width - 5, REgend1.Height / 2);
                                if (n3d == 0 || n3d == 4)
                                {
									g.FillRectangle(sol, recLegendBar3D.X, recLegendBar3D.Y, recLegendBar3D.Width, recLegendBar3D.Height);
									g.DrawRectangle(ppp, recLegendBar3D.X, recLegendBar3D.Y, recLegendBar3D.Width, recLegendBar3D.Height);
                            	}
                            	else
                            	{
									g.DrawRectangle(ppp, recLegendBar3D.X, recLegendBar3D.Y, recLegendBar3D.Width, recLegendBar3D.Height);
                            	}
							}

                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // StackedBar repeats the Column drawing unchanged.
                case ChartType.StackedBar:
                    {
                        if (item.IsUse3D)
                        {
						    for (int n3d = 0; n3d < 5; n3d++)
                            {
                                RectangleF recLegendStackedBar3D = new RectangleF(REgend1.X + 5 - n3d, REgend1.Top + n3d, REgend1.Width - 5, REgend1.Height / 2);
                                if (n3d == 0 || n3d == 4)
                                {
                                    g.FillRectangle(sol, recLegendStackedBar3D.X, recLegendStackedBar3D.Y, recLegendStackedBar3D.Width, recLegendStackedBar3D.Height);
                                    g.DrawRectangle(ppp, recLegendStackedBar3D.X, recLegendStackedBar3D.Y, recLegendStackedBar3D.Width, recLegendStackedBar3D.Height);
                                }
                                else
                                {
                                    g.DrawRectangle(ppp, recLegendStackedBar3D.X, recLegendStackedBar3D.Y, recLegendStackedBar3D.Width, recLegendStackedBar3D.Height);
                                }
                            }
                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // Gantt icons use the same stepped rectangles as Column.
                case ChartType.Gantt:
                    {
                        if (item.IsUse3D)
                        {
							for (int n3d = 0; n3d < 5; n3d++)
                            {
                                RectangleF recLegendGantt = new RectangleF(REgend1.X + 5 - n3d, REgend1.Top + n3d, REgend1.Width - 5, REgend1.Height / 2);
								if(n3d == 0 || n3d == 4)
                            	{
									g.FillRectangle(sol, recLegendGantt.X, recLegendGantt.Y, recLegendGantt.Width, recLegendGantt.Height);
									g.DrawRectangle(ppp, recLegendGantt.X, recLegendGantt.Y, recLegendGantt.Width, recLegendGantt.Height);
                            	}
                            	else
                            	{
									g.DrawRectangle(ppp, recLegendGantt.X, recLegendGantt.Y, recLegendGantt.Width, recLegendGantt.Height);
                            	}
							}
                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // The 3D form is a cylinder. A 4-pixel-high bottom ellipse is drawn first, then a
                // gradient body, then the top ellipse over the body, then two vertical side edges.
                // For example, with an 11-pixel icon at Top = 1, the top ellipse starts at y = 3,
                // the bottom ellipse at y = 8, and the body spans y = 5 to y = 10. The flat form
                // is a gradient-filled rectangle.
                case ChartType.Circular:
                    {
                        if (item.IsUse3D)
                        {
                            RectangleF EllipseBottom = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                            RectangleF EllipseTop = new RectangleF(REgend1.X + 2, REgend1.Top + 2, REgend1.Width - 4, 4);
                            g.DrawEllipse(pp, EllipseBottom);
                            g.FillEllipse(lineBrush, EllipseBottom);
                            RectangleF RecCircular = new RectangleF(EllipseTop.X, EllipseTop.Y + EllipseTop.Height / 2, EllipseTop.Width, EllipseBottom.Top - EllipseTop.Top);
                            g.FillRectangle(lineBrush, RecCircular);
                            g.DrawEllipse(pp, EllipseTop);
                            g.FillEllipse(lineBrush, EllipseTop);
                            g.DrawLine(pp, RecCircular.X, RecCircular.Y, RecCircular.X, RecCircular.Y + RecCircular.Height);
                            g.DrawLine(pp, RecCircular.X + RecCircular.Width, RecCircular.Y, RecCircular.X + RecCircular.Width, RecCircular.Y + RecCircular.Height);
                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(lineBrush, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // StackedCircular draws the same cylinder or gradient rectangle as Circular.
                case ChartType.StackedCircular:
                    {
                        if (item.IsUse3D)
                        {
                            RectangleF EllipseBottom = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                            RectangleF EllipseTop = new RectangleF(REgend1.X + 2, REgend1.Top + 2, REgend1.Width - 4, 4);
                            g.DrawEllipse(pp, EllipseBottom);
                            g.FillEllipse(lineBrush, EllipseBottom);
                            RectangleF RecStackedCircular = new RectangleF(EllipseTop.X, EllipseTop.Y + EllipseTop.Height / 2, EllipseTop.Width, EllipseBottom.Top - EllipseTop.Top);
                            g.FillRectangle(lineBrush, RecStackedCircular);
                            g.DrawEllipse(pp, EllipseTop);
                            g.FillEllipse(lineBrush, EllipseTop);
                            g.DrawLine(pp, RecStackedCircular.X, RecStackedCircular.Y, RecStackedCircular.X, RecStackedCircular.Y + RecStackedCircular.Height);
                            g.DrawLine(pp, RecStackedCircular.X + RecStackedCircular.Width, RecStackedCircular.Y, RecStackedCircular.X + RecStackedCircular.Width, RecStackedCircular.Y + RecStackedCircular.Height);
                        }
                        else
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(lineBrush, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        }
                    }
                    break;
                // The 3D cone moves the triangle points 2 pixels inward. It draws the bottom
                // ellipse, then a gradient triangle over it, and then outlines the two slanted
                // sides so the base ellipse shows below. The flat form is a solid triangle using
                // the original reference points.
                case ChartType.Cone:
                    {
                        if (item.IsUse3D)
                        {
                            RectangleF EllipseBottom = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                            point1 = new PointF(REgend1.Left + (REgend1.Width / 2), REgend1.Top + 2);
                            point2 = new PointF(REgend1.Left + 2, REgend1.Bottom - 2);
                            point3 = new PointF(REgend1.Right - 2, REgend1.Bottom - 2);
                            g.DrawEllipse(pp, EllipseBottom);
                            g.FillEllipse(lineBrush, EllipseBottom);
                            g.FillPolygon(lineBrush, new PointF[] { point1, point2, point3 });
                            g.DrawLine(pp, point1, point2);
                            g.DrawLine(pp, point1, point3);

                        }
                        else
                        {
                            g.DrawPolygon(p, new PointF[] { point1, point2, point3 });
                            g.FillPolygon(sol, new PointF[] { point1, point2, point3 });
                        }
                    }
                    break;
                // The 3D scatter icon builds a path-gradient brush from the shape's outline.
                // Hollow types fade from a white center to the icon color, and Fill types use the
                // icon color throughout. It reads item.Point directly, so the item needs a Point
                // here. Image is drawn through DrawPoint, and None and Star draw nothing.
                case ChartType.Scatter:
                    {
                        if (item.IsUse3D)
                        {
                            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                            PointType pointType = item.Point.PointType;
                            switch (pointType)
                            {
                                case PointType.Circle:
                                    path.AddEllipse(REgend1);
                                    Drawing2D.PathGradientBrush p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = Color.White;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.DrawEllipse(p, REgend1);
                                    g.FillEllipse(p1, REgend1);
                                    break;
                                
                                case PointType.FillCircle:
                                    path.AddEllipse(REgend1);

                                    p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = item.IconColor;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.FillEllipse(p1, REgend1);
                                    g.DrawEllipse(p, REgend1);
                                    break;
                                case PointType.Rectangle:
                                    path.AddRectangle(REgend1);
                                    p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = Color.White;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                                    g.FillRectangle(p1, REgend1);
                                    break;
                                case PointType.FillRectangle:
                                    path.AddRectangle(REgend1);
                                    p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = item.IconColor;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                                    g.FillRectangle(p1, REgend1);
                                    break;
                                case PointType.Triangle:
                                    PointF[] recPoints1 = { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                                    path.AddPolygon(recPoints1);
                                    p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = Color.White;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.DrawPolygon(p, recPoints1);
                                    g.FillPolygon(p1, recPoints1);
                                    break;
                                    

                                case PointType.FillTriangle:

                                    PointF[] recPoints2 = { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                                    path.AddPolygon(recPoints2);
                                    p1 = new System.Drawing.Drawing2D.PathGradientBrush(path);
                                    p1.CenterColor = item.IconColor;
                                    p1.SurroundColors = new Color[] { item.IconColor };
                                    g.DrawPolygon(p, recPoints2);
                                    g.FillPolygon(p1, recPoints2);
                                    break;

                                case PointType.Image:
                                    DrawPoint(points, REgend1);
                                    break;
                                case PointType.None:
                                    break;
                                case PointType.Star:
                                    break;
                            }
                        }
                        else
                        {
                            // Without 3D, the point marker fills the whole icon rectangle instead
                            // of the half-height marker used by the line icons.
                            DrawPoint(points, REgend1);
                        }
                    }
                    break;
                case ChartType.Stepline:
                    {
                        if (item.IsUse3D)
                        {
                            // This replaces the linePen field with a pen in the item's line style
                            // at the default width rather than the width of 3 set per row.
                            linePen = new Pen(item.Line.LineColor);
                            linePen.DashCap = item.Line.DashCap;
                            linePen.DashStyle = item.Line.DashStyle;
                            linePen.EndCap = item.Line.EndCap;
                            linePen.StartCap = item.Line.StartCap;
                            PointF[] newPositionFirst = new PointF[4];
                            PointF[] newPositionLast= new PointF[4];
                            // Five stepped polylines are drawn, each shifted 1 pixel right and 1
                            // pixel up. The first and last use the outline pen and the middle
                            // three use the line pen. The corners of the first and last are kept
                            // so that four connecting lines can join them afterwards, closing the
                            // outline.
                            for (int tt = 0; tt < 5; tt++)                       //绘制3d图例的曲线
                            {
                                PointF ttt1 = new PointF(REgend1.Left + tt, REgend1.Top-tt + REgend1.Height*2 / 3);
                                PointF ttt2 = new PointF(REgend1.Left + tt + REgend1.Width / 2, ttt1.Y);
                                PointF ttt3 = new PointF(ttt2.X, REgend1.Bottom - tt - REgend1.Height*2 / 3);
                                PointF ttt4 = new PointF(REgend1.Right + tt, ttt3.Y);

                                if (tt == 0 || tt == 4)
                                {
                                    g.DrawLines(pp, new PointF[] { ttt1, ttt2, ttt3, ttt4 });
                                    if (tt == 0)
                                    {
                                        newPositionFirst.SetValue(ttt1, 0);
                                        newPositionFirst.SetValue(ttt2, 1);
                                        newPositionFirst.SetValue(ttt3, 2);
                                        newPositionFirst.SetValue(ttt4, 3);
                                    }
                                    if (tt == 4)
                                    {
                                        newPositionLast.SetValue(ttt1, 0);
                                        newPositionLast.SetValue(ttt2, 1);
                                        newPositionLast.SetValue(ttt3, 2);
                                        newPositionLast.SetValue(ttt4, 3);
                                    }
                                }
                                else
                                {
                                    g.DrawLines(linePen, new PointF[] { ttt1, ttt2, ttt3, ttt4 });
                                }
                            }
                            g.DrawLine(pp, newPositionFirst[0], newPositionLast[0]);
                            g.DrawLine(pp, newPositionFirst[1], newPositionLast[1]);
                            g.DrawLine(pp, newPositionFirst[2], newPositionLast[2]);
                            g.DrawLine(pp, newPositionFirst[3], newPositionLast[3]);

                        }
                        else
                        {
                            // The flat step starts at 2/3 of the height on the left, runs to
                            // mid-width, rises to Bottom - 2/3 of the height and continues to the
                            // right edge. For example, with Top = 1 and Height = 11, it steps from
                            // y ≈ 8.33 up to y ≈ 4.67.
                            PointF stepline1 = new PointF(REgend1.Left, REgend1.Top + (REgend1.Height*2) / 3);
                            PointF stepline2 = new PointF(REgend1.Left + (REgend1.Width / 2), stepline1.Y);
                            PointF stepline3 = new PointF(REgend1.Right, REgend1.Bottom - (REgend1.Height*2) / 3);
                            PointF stepline4 = new PointF(stepline2.X, stepline3.Y);
                            g.DrawLines(linePen, new PointF[] { stepline1, stepline2, stepline4, stepline3 });
                        }
 
                    }
                    break;
                case ChartType.ImageBar:   //用图片来填柱状图
                    {   
                        // With no image path, a plain filled rectangle is drawn and the method
                        // returns at once. Nothing else runs, since the switch is the last
                        // statement.
                        if (string.IsNullOrEmpty(item.Column.ImagesBarPath)) //图片图例的图片路径是空时，绘制默认样式
                        {
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            return;
                        }
                        // The image is loaded from the file path every time the icon is drawn and
                        // is disposed right after drawing.
                        Bitmap imagebar = new Bitmap(item.Column.ImagesBarPath);   //从图片源获取图片
                        
                        // The target rectangle is truncated to whole pixels.
                        Rectangle rectid = new Rectangle((int)REgend1.X, (int)REgend1.Y, (int)REgend1.Width, (int)REgend1.Height);
                        // This interpolation setting stays on the shared Graphics for everything
                        // drawn after it.
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;  //调整图片质量
                        g.DrawImage(imagebar, rectid);                                          //绘制图片
                        imagebar.Dispose();
                    }
                    break;
                // Radar draws hollow shapes with a 2-pixel pen in the icon color, and filled
                // shapes with a black outline and icon-color fill. Image and Star have no case, so
                // they draw nothing. The item needs a Point for this branch.
                case ChartType.Radar:
                    Pen mypen = new Pen(item.IconColor);
                    mypen.Width =2;
                    PointType aPointType = item.Point.PointType;
                    switch (aPointType)
                    {
                        case PointType.Circle:
                            g.DrawEllipse(mypen, REgend1);
                            break;
                        case PointType.FillCircle:
                            g.DrawEllipse(p, REgend1);
                            g.FillEllipse(sol, REgend1);
                            break;
                        case PointType.Rectangle:
                            g.DrawRectangle(mypen, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            break;
                        case PointType.FillRectangle:
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1);
                            break;
                        case PointType.Triangle:
                            PointF[] recPoints3 = { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                            g.DrawPolygon(mypen, recPoints3);
                            break;

                        case PointType.FillTriangle:
                            PointF[] recPoints4 = { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                            g.DrawPolygon(p, recPoints4);
                            g.FillPolygon(sol, recPoints4);
                            break;
                        case PointType.None:
                            break;
                    }
                    // The pen is local to this branch, so it is disposed here rather than in
                    // Dispose.
                    mypen.Dispose();
                    break;
                case ChartType.None:
                    {
                        // The None icon is a horizontal line in the item's line pen at the icon's
                        // mid-height, spanning RecHeader's width less 10 pixels on each side. It
                        // is drawn only for Top, Bottom and Left locations. Its span depends on
                        // RecHeader as left by DrawLegendBox's header loop.
                        if (((box.Location == LegendLocation.Top) || (box.Location == LegendLocation.Bottom)) || (box.Location == LegendLocation.Left))
                        {
                            g.DrawLine(linePen, new PointF(RecHeader.Left + 10, REgend1.Y + (REgend1.Height / 2)), new PointF((RecHeader.Right - 10), REgend1.Y + (REgend1.Height / 2)));
                        }
                    }
                    break;
                default:
                    {
                        // Any other chart type gets a rectangle outlined in black and filled in
                        // the icon color.
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
            }
        }
        /// <summary>
        /// 绘制图例里散点图的点
        /// </summary>
        /// <param name="pointsobj">绘制图例里散点图的点的源</param>
        /// <param name="PointREc">绘图板</param>
        private void DrawPoint(Points pointsobj, RectangleF PointREc)
        {
            // The fill brush takes sol's color, so DrawLegendItem must have set sol for the
            // current row before this runs. This brush replaces the SolPoint field on every call.
            SolPoint = new SolidBrush(sol.Color);    //填充点的画刷
             PointType aPointType = pointsobj.PointType;
                    // Hollow types are outlined in black and filled white. Fill types are outlined
                    // in black and filled in the icon color. Triangles point up from the bottom
                    // corners of the rectangle.
                    switch (aPointType)
                    {
                        case PointType.Circle:
                            g.DrawEllipse(p, PointREc);
                            g.FillEllipse(WhiteSol, PointREc);
                            break;

                        case PointType.FillCircle:
                            g.DrawEllipse(p, PointREc);
                            g.FillEllipse(SolPoint, PointREc);
                            break;

                        case PointType.Rectangle:
                            g.DrawRectangle(p, PointREc.X, PointREc.Y, PointREc.Width, PointREc.Height);
                            g.FillRectangle(WhiteSol, PointREc);
                            break;

                        case PointType.FillRectangle:
                            g.DrawRectangle(p, PointREc.X, PointREc.Y, PointREc.Width, PointREc.Height);
                            g.FillRectangle(SolPoint, PointREc);
                            break;

                        case PointType.Triangle:
                            PointF[] recPoints1 = { new PointF(PointREc.X + PointREc.Width / 2, PointREc.Y), new PointF(PointREc.X, PointREc.Y + PointREc.Height), new PointF(PointREc.X + PointREc.Width, PointREc.Y + PointREc.Height) };
                            g.DrawPolygon(p, recPoints1);
                            g.FillPolygon(WhiteSol, recPoints1);
                            break;

                        case PointType.FillTriangle:
                            PointF[] recPoints2 = { new PointF(PointREc.X + PointREc.Width / 2, PointREc.Y), new PointF(PointREc.X, PointREc.Y + PointREc.Height), new PointF(PointREc.X + PointREc.Width, PointREc.Y + PointREc.Height) };
                            g.DrawPolygon(p, recPoints2);
                            g.FillPolygon(SolPoint, recPoints2);
                            break;

                        case PointType.Image:
                            // The image is drawn at its natural size, centered on the marker
                            // rectangle. It is clipped to that rectangle, so a larger image shows
                            // only its middle.
                            if (pointsobj.PointImage != null && pointsobj.PointImage.Trim().Length > 0)
                            {
                                Image imagePoint = new Bitmap(pointsobj.PointImage);
                                g.SetClip(PointREc);
                                g.DrawImage(imagePoint, new PointF(PointREc.X + PointREc.Width / 2 - imagePoint.Width / 2, PointREc.Y + PointREc.Height / 2 - imagePoint.Height / 2));
                                // Afterwards the clip is set to the whole legend area, from
                                // startPoint with the legend's width and height, not to whatever
                                // clip was in effect before.
                                g.SetClip(new RectangleF(this.startPoint, new SizeF(box.Width, box.Height)));
                            }
                            break;

                        case PointType.None:
                            break;
                        case PointType.Star:
                            break;
                    }

        }

        /// <summary>
        /// Disposes the pen and brush fields currently held. Each is checked for null because a
        /// field stays null until the method that creates it has run. For example, the header
        /// brushes exist only after a header was drawn, and p, pp, ppp and linePen only after at
        /// least one row was drawn.
        /// </summary>
        public void Dispose()
        {
            if (p != null)  { p.Dispose(); }
            if (pp != null) { pp.Dispose(); }
            if (ppp != null) { ppp.Dispose(); }

            if (linePen != null) { linePen.Dispose(); }
            if (sol != null) { sol.Dispose(); }
            if (ForSol != null) { ForSol.Dispose(); }
            if (WhiteSol != null) { WhiteSol.Dispose(); }

            if (SolValue != null) { SolValue.Dispose(); }
            if (SolPercent != null) { SolPercent.Dispose(); }
            if (SolIcon != null) { SolIcon.Dispose(); }
            if (SolName != null) { SolName.Dispose(); }

        }
    }
}
