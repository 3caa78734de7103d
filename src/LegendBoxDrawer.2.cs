/*
 * Draws a chart legend onto a GDI+ Graphics surface. DrawLegendBox is the public entry point: it
 * stores the surface, the legend model and the origin in fields, measures one width per header
 * label, then draws the headers, vertical separators, backgrounds and every LegendBoxItem.
 * DrawLegendBoxItem assigns rectangles to rows and cells, and DrawLegendItem draws each cell's
 * text or calls DrawIcon. DrawIcon picks a glyph by ChartType and may call DrawPoint for a marker.
 * The pens and brushes that DrawIcon and DrawPoint read are fields rebuilt by DrawLegendItem for
 * every row, so they only work after it has run; Dispose releases whichever instances those fields
 * hold last.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Drarevex
{
    /// <summary>
    /// Instances carry per-call state: DrawLegendBox overwrites box, g, startPoint and the four
    /// widths on every call. Two drawings running at once on one instance would overwrite each
    /// other's fields.
    /// </summary>
    internal class LegendBoxDrawer:IDisposable
    {
        /// <summary>
        /// Legend model set by DrawLegendBox. Every private method reads layout flags, colors and
        /// header labels from it rather than taking them as parameters.
        /// </summary>
        private LegendBox box;
        /// <summary>
        /// Target surface set by DrawLegendBox. The private drawing methods use it directly, so
        /// they can only run inside a DrawLegendBox call.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Column widths: each is its header label's measured width plus 3. DrawHeader uses the
        /// same widths for header cells and DrawLegendBoxItem uses them for row cells, so values,
        /// percents, icons and names line up under their labels.
        /// </summary>
        private float valueWidth;
        private float percentWidth;
        private float iconWidth;
        private float nameWidth;
        // Member Fields
        RectangleF hItemRecvalue = new RectangleF();
        /// <summary>
        /// Header cell rectangles written by DrawHeader. Only the columns used by the current
        /// LegendFormat are updated, and each call overwrites them, so they describe the most
        /// recently drawn header.
        /// </summary>
        RectangleF hItemRecpercent = new RectangleF();
        RectangleF hItemRecicon = new RectangleF();
        RectangleF hItemRecname = new RectangleF();
        /// <summary>
        /// Last header rectangle built in DrawLegendBox. It is read afterwards to place the
        /// vertical separators below the header and to size the ChartType.None line in DrawIcon.
        /// When no header is drawn, it keeps its value from an earlier call or its default.
        /// </summary>
        RectangleF RecHeader;
        /// <summary>
        /// Outline pens rebuilt per row in DrawLegendItem: p is black, pp uses the palette outline
        /// color and ppp the palette shadow color taken from the colors field.
        /// </summary>
        Pen p;
        Pen pp;
        Pen ppp;
        /// <summary>
        /// Pen for line-style icons. It copies the item's line color, dash style and caps but
        /// always has width 3. The Stepline 3D branch replaces it with a pen of default width.
        /// </summary>
        Pen linePen;
        /// <summary>
        /// Fill in the item's icon color. DrawPoint copies its color for filled markers, and the
        /// gradient brush in DrawIcon blends from white to it.
        /// </summary>
        SolidBrush sol;
        /// <summary>
        /// ForSol draws item labels, values and percents in the label's fore color; WhiteSol fills
        /// hollow markers.
        /// </summary>
        SolidBrush ForSol;
        SolidBrush WhiteSol;
        /// <summary>
        /// Recreated on every DrawPoint call from sol's color.
        /// </summary>
        SolidBrush SolPoint;
        /// <summary>
        /// Palette colors derived from the item's icon color and PaletteType. It supplies the
        /// outline and shadow colors for pp and ppp.
        /// </summary>
        GraphColor colors;

        /// <summary>
        /// Header label brushes, one per label, replaced each time DrawHeader runs.
        /// </summary>
        private SolidBrush SolValue;
        private SolidBrush SolPercent;
        private SolidBrush SolIcon;
        private SolidBrush SolName;
        /// <summary>
        /// Top-left corner of the legend. Header columns step right from it, vertical separators
        /// start at its Y, and DrawPoint resets the clip to a box-sized rectangle anchored here.
        /// </summary>
        private PointF startPoint;
        /// <summary>
        /// Nothing is set up here; all state is assigned on each DrawLegendBox call.
        /// </summary>
        public LegendBoxDrawer()
        {
        }

        /// <summary>
        /// Draws one header row. Labels sit left to right in the order given by box.LegendFormat,
        /// and each starts where the previous one ends. For example, with X = 100 and widths value
        /// 40, percent 30 and icon 25, Value_Percent_Icon_Name puts the name label at 195. A format
        /// not matched below leaves the header blank.
        /// </summary>
        private void DrawHeader(RectangleF HeaderRectangle)
        {
            using (Pen pen = new Pen(box.Header.DivideLineColor))
            { 
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
                pen.StartCap = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
            }
            // Brushes go into fields so Dispose can release them; each header drawn replaces the
            // previous set.
            SolValue = new SolidBrush(box.Header.ValueLabel.ForeColor);
            SolPercent = new SolidBrush(box.Header.PercentLabel.ForeColor);
            SolIcon = new SolidBrush(box.Header.IconLabel.ForeColor);
            SolName = new SolidBrush(box.Header.NameLabel.ForeColor);
            // Each label is centered both ways in its cell. Text wider than the measured width is
            // cut with an ellipsis, though the widths come from the same labels and fonts.
            StringFormat Stringformat = new StringFormat();
            Stringformat.Trimming = StringTrimming.EllipsisCharacter;
            Stringformat.Alignment = StringAlignment.Center;
            Stringformat.LineAlignment = StringAlignment.Center;
            Stringformat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // Every label spans the full header height; only X and width differ between the
            // columns.
            switch (box.LegendFormat)
            {
                // Two columns: icon label at the left edge, name label right after it.
                case LegendFormat.Icon_Name:
                    hItemRecicon = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, Stringformat);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, Stringformat);
                    break;
                // Percent, then icon, then name.
                case LegendFormat.Percent_Icon_Name:
                    hItemRecpercent = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, percentWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + percentWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + percentWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font, SolPercent, hItemRecpercent, Stringformat);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, Stringformat);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, Stringformat);
                    break;
                // Value, then icon, then name.
                case LegendFormat.Value_Icon_Name:
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font, SolValue, hItemRecvalue, Stringformat);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, Stringformat);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, Stringformat);
                    break;
                // All four columns. Each X is the sum of the widths of the columns before it.
                case LegendFormat.Value_Percent_Icon_Name:
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecpercent = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y, percentWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth, HeaderRectangle.Y, iconWidth, HeaderRectangle.Height);
                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth + iconWidth, HeaderRectangle.Y, nameWidth, HeaderRectangle.Height);
                    g.DrawString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font, SolValue, hItemRecvalue, Stringformat);
                    g.DrawString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font, SolPercent, hItemRecpercent, Stringformat);
                    g.DrawString(box.Header.IconLabel.Text, box.Header.IconLabel.Font, SolIcon, hItemRecicon, Stringformat);
                    g.DrawString(box.Header.NameLabel.Text, box.Header.NameLabel.Font, SolName, hItemRecname, Stringformat);
                    break; 
            }
        }

        /// <summary>
        /// 绘制图例
        /// </summary>
        public void DrawLegendBox(Graphics graphic, LegendBox legendbox, PointF StartPoints, params PaletteType[] paletteType)
        {
            // The fields are assigned first because DrawHeader, DrawLegendBoxItem, DrawLegendItem,
            // DrawIcon and DrawPoint read them instead of taking parameters.
            box = legendbox;
            g = graphic;
            startPoint = StartPoints;           
            // Each width is the label's measured text width in its own font plus 3 units of
            // padding. For example, a label measuring 37.5 gives a 40.5 wide column in both the
            // header and the rows.
            valueWidth = g.MeasureString(box.Header.ValueLabel.Text, box.Header.ValueLabel.Font).Width+3;
            percentWidth = g.MeasureString(box.Header.PercentLabel.Text, box.Header.PercentLabel.Font).Width+3;
            iconWidth = g.MeasureString(box.Header.IconLabel.Text, box.Header.IconLabel.Font).Width+3;
            nameWidth = g.MeasureString(box.Header.NameLabel.Text, box.Header.NameLabel.Font).Width+3;
            // The header width is taken from the first item's box, so LegendBoxItems must contain
            // at least one item or the indexer throws. All header columns are assumed to be this
            // wide.
            float headerWidth = box.LegendBoxItems[0].BoxRectangle.Width;
            // Up to LegendItemSetCount headers are drawn side by side, but never more than there
            // are items. For example, with a set count of 3 and 2 items, headers are drawn at
            // startPoint.X and startPoint.X + headerWidth, and the loop then breaks.
            if (box.IsShowHeader)
            {
                for (int i = 0; i < box.LegendItemSetCount; i++)
                {
                    if (i > box.LegendBoxItems.Count - 1)
                        break;
                    // Headers are placed by index times headerWidth, not from each item's own
                    // rectangle, and their height is the fixed Figures.LegendHeaderHeight.
                    RecHeader = new RectangleF(new PointF(startPoint.X + headerWidth * i, startPoint.Y), new SizeF(headerWidth, Figures.LegendHeaderHeight));
                    DrawHeader(RecHeader);
                }
            }
            // Dashed vertical separators are drawn only when there are at least two items. Each
            // sits on the right edge of an item column.
            if (box.IsVerticalLine)
            {
                if (box.LegendBoxItems.Count > 1)
                {
                    for (int itemcount = 0; itemcount < box.LegendItemSetCount; itemcount++)
                    {
                        // Stops once the index passes the last item, as the header loop does.
                        if (itemcount > box.LegendBoxItems.Count - 1)
                            break;
                        // The check is against LegendItemSetCount, not the item count. With a set
                        // count of 3 and 2 items, indexes 0 and 1 both get a line, including one
                        // after the last drawn item.
                        if (itemcount != box.LegendItemSetCount - 1)
                        {
                            RectangleF Vrectangel = box.LegendBoxItems[itemcount].BoxRectangle;
                            float startY = startPoint.Y;
                            float height = box.Height;
                            // With a header, the line starts below it and is shortened by its
                            // height; both ends are then pulled in by 5. For example, startY 10,
                            // box height 100 and header height 20 give a line from Y 35 to Y 105.
                            if (box.IsShowHeader)
                            {
                                startY += RecHeader.Height;
                                height -= RecHeader.Height;
                            }
                            PointF vPointF1 = new PointF(Vrectangel.Right, startY + 5);
                            PointF vPointF2 = new PointF(Vrectangel.Right, startY + height - 5);
                            using (Pen vline = new Pen(box.VerticalLineColor))
                            {
                                vline.DashStyle = DashStyle.Dash;
                                g.DrawLine(vline, vPointF1, vPointF2);
                            }
                        }
                    }
                }
            }
            // Position of the current item. It selects the item's entry in paletteType and drives
            // the divide-line lookups.
            int legendItemRationCount = 0;
            // Recomputed for every item below before it is passed to DrawLegendBoxItem.
            bool IsEnableDivideLine = true;
            foreach (LegendBoxItem boxitem in box.LegendBoxItems)
            {
                // Color.Empty means no background; otherwise each item's rectangle is filled
                // before its contents, so text and icons draw on top.
                if (box.BackColor != Color.Empty)
                {
                    using (SolidBrush brush = new SolidBrush(box.BackColor))
                    {
                        g.FillRectangle(brush, boxitem.BoxRectangle);
                    }
                }
                if (box.IsDivideLine)
                {
                    // For a legend at the top or bottom, items run in rows of LegendItemSetCount.
                    // An item gets a divide line only if another item exists LegendItemSetCount
                    // positions later, that is, in the next row below it.
                    if (box.Location == LegendLocation.Top || box.Location == LegendLocation.Bottom)
                    {
                        IsEnableDivideLine = false;
                        // When every item fits in one row, no item can have one below it and the
                        // flag stays false.
                        if (box.LegendItemSetCount < box.LegendBoxItems.Count)
                        {
                            // The indexer probe throws for a position past the end; the empty
                            // catch leaves the flag false. For example, with a set count of 2 and
                            // 5 items, indexes 0 to 2 get a line (index 2 finds item 4), while 3
                            // and 4 do not.
                            try
                            {
                                LegendBoxItem item = box.LegendBoxItems[legendItemRationCount + box.LegendItemSetCount];
                                IsEnableDivideLine = true;
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // For a left or right legend, items stack vertically, so every item except
                        // the last gets a divide line.
                        if (legendItemRationCount == box.LegendBoxItems.Count - 1)
                        {
                            IsEnableDivideLine = false;
                        }
                    }
                }
                else
                {
                    IsEnableDivideLine = false;
                }

                // paletteType is indexed by item position, so it needs at least as many entries as
                // LegendBoxItems; a shorter array throws IndexOutOfRangeException.
                DrawLegendBoxItem(boxitem, IsEnableDivideLine, paletteType[legendItemRationCount]);
                legendItemRationCount++;
            }
        }

        /// <summary>
        /// Gives each row an ItemRectangle and each cell a CellRectangle, then draws the row
        /// through DrawLegendItem. The rectangles are stored on the model objects, and
        /// DrawLegendItem and DrawIcon read them back.
        /// </summary>
        private void DrawLegendBoxItem(LegendBoxItem boxitem,bool IsDivideLine,PaletteType paletteTYPE)
        {
            RectangleF recboxitem = boxitem.BoxRectangle;
            int legendCount = 0;
            int cellCount = 0;
            float x = recboxitem.X;
            foreach (LegendRow row in boxitem.Rows)
            {
                // Grouping splits the item's box into equal-height bands, one per row. For
                // example, a box 60 high with 3 rows gives bands 20 high, and the third row starts
                // at Y + 40.
                if (box.IsGrouping)
                {
                    row.ItemRectangle = new RectangleF(recboxitem.X, (recboxitem.Y) + (recboxitem.Height / boxitem.Rows.Count * legendCount), recboxitem.Width, recboxitem.Height / boxitem.Rows.Count);
                }
                else
                {
                    // Without grouping, rows flow into a grid LegendItemSetCount wide, using
                    // box.Header.Width as the column step and Figures.LegendBoxHeight as the row
                    // step. For example, with a set count of 3, row index 4 lands in grid row 1,
                    // column 1.
                    int _row = legendCount / box.LegendItemSetCount;// 得到行数
                    int _col = legendCount % box.LegendItemSetCount;  //得到列数
                    row.ItemRectangle = new RectangleF(recboxitem.X + (_col * box.Header.Width),
                                        recboxitem.Y + (Figures.LegendBoxHeight * _row), box.Width, Figures.LegendBoxHeight);
                }
                // Cells are packed left to right from the row's X in the order of row.Cells. Each
                // takes the width measured for its header type. A cell whose type matches no case
                // gets no new rectangle and does not advance x.
                x = row.ItemRectangle.X;
                foreach (LegendCell cell in row.Cells)
                {
                    cellCount = 0;

                    switch (cell.HeaderType)
                    {
                        case LegendHeaderCellType.Value:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, valueWidth, row.ItemRectangle.Height);
                            x += valueWidth;
                            break;
                        case LegendHeaderCellType.Percent:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, percentWidth, row.ItemRectangle.Height);
                            x += percentWidth;
                            break;
                        case LegendHeaderCellType.Icon:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, iconWidth, row.ItemRectangle.Height);
                            x += iconWidth;
                            break;
                        case LegendHeaderCellType.Name:
                            cell.CellRectangle = new RectangleF(x, row.ItemRectangle.Y, nameWidth, row.ItemRectangle.Height);
                            x += nameWidth;
                            break;
                    }
                    cellCount++;
                }
                // Rectangles must be assigned before this call, because DrawLegendItem places text
                // and icons from CellRectangle.
                DrawLegendItem(row, paletteTYPE);
                // The dashed divide line is drawn only in grouping mode, only under the item's
                // last row, and only when DrawLegendBox allowed it for this item.
                if (box.IsGrouping)
                {
                    if (legendCount == boxitem.Rows.Count - 1)
                    {
                        if (IsDivideLine)
                        {
                            // Only the top edge of this rectangle is used, which is the bottom
                            // edge of the last row, so the line spans the row's full width.
                            RectangleF recLegend = new RectangleF(row.ItemRectangle.X, row.ItemRectangle.Y + row.ItemRectangle.Height, row.ItemRectangle.Width, 10); 
                            using (Pen divideLinePen = new Pen(box.DivideLineColor))
                            {
                                divideLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                g.DrawLine(divideLinePen, recLegend.Left, recLegend.Top, recLegend.Right, recLegend.Top);
                            }
                        }
                    }
                }
                legendCount++;
            }
        }
        /// <summary>
        /// Draws one row. It first rebuilds the shared pen and brush fields from the row's item and
        /// palette, then draws each cell by header type: value and percent text, an icon through
        /// DrawIcon, or the name label.
        /// </summary>
        private void DrawLegendItem(LegendRow row, PaletteType paletteType)
        {
            LegendItem item = row.Item;
            RectangleF rectangle = row.ItemRectangle;
            RectangleF REgend1 = new RectangleF();
            StringFormat Stringformat = new StringFormat();
            Stringformat.Trimming = StringTrimming.EllipsisCharacter;
            // The pen copies the item's line color, dash style and caps, but its width is always
            // 3, whatever the item's line width is.
            linePen = new Pen(row.Item.Line.LineColor);
            linePen.DashCap = row.Item.Line.DashCap;
            linePen.DashStyle = row.Item.Line.DashStyle;
            linePen.EndCap = row.Item.Line.EndCap;
            linePen.StartCap = row.Item.Line.StartCap;
            linePen.Width = 3;
            sol = new SolidBrush(row.Item.IconColor);
            ForSol = new SolidBrush(row.Item.Label.ForeColor);
            WhiteSol = new SolidBrush(Color.White);
            // Palette colors come from the icon color plus the PaletteType chosen for this legend
            // item. They feed the outline pen pp and the shadow pen ppp used in 3D icons.
            colors = new GraphColor(row.Item.IconColor, 0, paletteType);
            p = new Pen(Color.Black);
            pp=new Pen(colors.GraphColorItems.OutLineColor);
            ppp = new Pen(colors.GraphColorItems.ShadowColor);
            // One StringFormat is shared by all cells; each case sets Alignment before drawing,
            // and the ellipsis trimming set above applies to all of them.
            foreach (LegendCell cell in row.Cells)
            {
                REgend1 = cell.CellRectangle;
                switch (cell.HeaderType)
                {
                    case LegendHeaderCellType.Value:
                        // Value text is shown only for detail-view items whose chart type is not
                        // None, right-aligned so numbers line up at the column's right edge.
                        if (row.Item.IsDetailView)
                        {
                            if (row.Item.LegendBoxType != ChartType.None)
                            {
                                Stringformat.Alignment = StringAlignment.Far;
                                string value = string.Empty;
                                string value2 = string.Empty;
                                // The value string is drawn as stored on the item, with no
                                // formatting here.
                                value2 = row.Item.Value;
                                g.DrawString(value2, row.Item.Label.Font, ForSol, REgend1, Stringformat);
                            }
                        }
                        break;
                    case LegendHeaderCellType.Percent:
                        // Percent text follows the same rule as value text: detail view only, not
                        // for ChartType.None, right-aligned.
                        if (row.Item.IsDetailView)
                        {
                            if (item.LegendBoxType != ChartType.None)
                            {
                                Stringformat.Alignment = StringAlignment.Far;
                                // The percent is drawn followed by a percent sign; a percent of
                                // 12.5 shows as "12.5%".
                                g.DrawString(row.Item.Percent + "%", row.Item.Label.Font, ForSol, REgend1, Stringformat);
                            }
                        }
                        break;
                    case LegendHeaderCellType.Icon:
                        Stringformat.Alignment = StringAlignment.Center;
                        // The icon box is 15 by 11, centered across the cell and 1 unit below its
                        // top. For example, a cell at X 100 and 25 wide gives an icon at X 100 +
                        // 12.5 - 7 = 105.5.
                        RectangleF Lrec = new RectangleF(REgend1.X + (REgend1.Width / 2 - 7), REgend1.Y + 1, 15, 11);
                        DrawIcon(item, Lrec);
                        break;
                    case LegendHeaderCellType.Name:
                        // The name is left-aligned and, unlike value and percent, does not depend
                        // on IsDetailView; it is still skipped for ChartType.None.
                        Stringformat.Alignment = StringAlignment.Near;
                        {
                            if (item.LegendBoxType != ChartType.None)
                            {
                                g.DrawString(row.Item.Label.Text, row.Item.Label.Font, ForSol, REgend1, Stringformat);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 绘制不同类型的图标
        /// </summary>
        private void DrawIcon(LegendItem item,RectangleF REgend1)
        {
            // Anchor points inside the icon box: 1 is top center, 2 bottom-left, 3 bottom-right, 4
            // top-left, 5 center and 6 middle of the right edge. Several chart types reuse or
            // reassign them.
            PointF YPointf1 = new PointF(REgend1.Left+REgend1.Width/2, REgend1.Top);
            PointF YPointf2 = new PointF(REgend1.Left, REgend1.Bottom);
            PointF YPointf3 = new PointF(REgend1.Right, REgend1.Bottom);
            PointF YPointf4 = new PointF(REgend1.Left, REgend1.Top);
            PointF YPointf5 = new PointF(REgend1.Left + REgend1.Width / 2, REgend1.Top + REgend1.Height / 2);
            PointF YPointf6 = new PointF(REgend1.Right, REgend1.Top + REgend1.Height / 2);
            ChartType _ctype = item.LegendBoxType;
            AreaType areatype = item.AreaType;
            Line line = item.Line;
            // Marker size is half the icon height, 5.5 for an 11-high icon. Color, type and image
            // come from item.Point when it is set; otherwise the marker keeps the defaults of a
            // new Points.
            Points point = new Points();
            point.Width = REgend1.Height / 2;
            if (item.Point != null)
            {
                point.Color = item.Point.Color;
                point.PointType = item.Point.PointType;
                point.PointImage = item.Point.PointImage;
            }
            // A Blend pairs each factor with the position at the same index. GDI+ needs both
            // arrays to have equal length, with positions starting at 0 and ending at 1. It
            // reshapes the horizontal white-to-icon-color gradient used by Circular,
            // StackedCircular and Cone icons.
            float[] factor = new float[] { 0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1.0f };
            float[] Redborder = new float[] { 0f, 0.4f, 0.6f, 0.7f, 0.8f, 1f };
            Blend blend = new Blend();
            blend.Factors = factor;
            blend.Positions = Redborder;
            LinearGradientBrush ln = new LinearGradientBrush(REgend1, Color.White, sol.Color, LinearGradientMode.Horizontal);
            ln.Blend = blend;
            PointF[] parray;
            switch (_ctype)
            {
                // Line: LineArea items draw a filled area shape; other items draw a line, stacked
                // into a band in 3D or with a centered marker when flat.
                case ChartType.Line:
                    if (item.AreaType == AreaType.LineArea)
                    {
                        // Polygon order: top-left, center, right middle, bottom-right,
                        // bottom-left. It traces a line dropping from the top-left to the center
                        // and running level to the right edge, closed along the bottom.
                        parray = new PointF[5] { YPointf4, YPointf5, YPointf6, YPointf3, YPointf2 };
                        if (item.IsUse3D)
                        {
                            // Four copies, each shifted 1 left and 1 down: i = 0 sits 2 right of
                            // the box, i = 3 sits 1 left and 3 down. The first and last copies are
                            // filled, and all four are outlined in the shadow color to suggest
                            // depth.
                            for (int i = 0; i < 4; i++)
                            {
                                YPointf4 = new PointF(REgend1.Left + 2 - i, REgend1.Top + i);
                                YPointf5 = new PointF(REgend1.Left + REgend1.Width / 2 + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                YPointf2 = new PointF(REgend1.Left + 2 - i, REgend1.Bottom - 2 + i);
                                YPointf3 = new PointF(REgend1.Right + 2 - i, REgend1.Bottom - 2 + i);
                                YPointf6 = new PointF(REgend1.Right + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                parray = new PointF[5] { YPointf4, YPointf5, YPointf6, YPointf3, YPointf2 };
                                if (i == 0 || i == 3)
                                {
                                    g.FillPolygon(sol, parray);
                                    g.DrawPolygon(ppp, parray);
                                }
                                else
                                {
                                    g.DrawPolygon(ppp, parray);
                                }
                            }
                        }
                        else
                        {
                            g.DrawPolygon(p, parray);
                            g.FillPolygon(sol, parray);
                        }
                    }
                    else
                    {
                        // Six horizontal strokes stepping 1 left and 1 down from Top + 2 to Top +
                        // 7. The outer two use the shadow pen and the inner four the item's line
                        // pen, giving a thick edged band.
                        if (item.IsUse3D)
                        {
                            for (int i = 0; i < 6; i++)
                            {
                                if (i == 0 || i == 5)
                                {
                                    g.DrawLine(ppp, new PointF(REgend1.Left - i, REgend1.Top + 2 + i), new PointF(REgend1.Right - i, REgend1.Top + 2 + i));
                                }
                                else
                                {
                                    g.DrawLine(linePen, new PointF(REgend1.Left - i, REgend1.Top + 2 + i), new PointF(REgend1.Right - i, REgend1.Top + 2 + i));
                                }
                            }
                        }
                        else
                        {
                            // Flat line across the vertical middle of the icon with the marker
                            // centered on it. For a 15 by 11 icon, the 5.5 square marker starts at
                            // Left + 7.5 - 2.75.
                            g.DrawLine(linePen, new PointF(REgend1.Left, REgend1.Top + REgend1.Height / 2), new PointF(REgend1.Right, REgend1.Top + REgend1.Height / 2));
                            if (point != null)
                            {
                                RectangleF Recpoints = new RectangleF(REgend1.Left + REgend1.Width / 2 - point.Width / 2, REgend1.Top + REgend1.Height / 2 - point.Width / 2, point.Width, point.Width);
                                DrawPoint(point, Recpoints);
                            }
                        }
                    }
                    break;
                // StackedLine matches Line for area items. Its plain line has no 3D variant and
                // always draws the flat line with a marker.
                case ChartType.StackedLine:
                    if (item.AreaType == AreaType.LineArea)
                    {
                        parray = new PointF[5] { YPointf4, YPointf5, YPointf6, YPointf3, YPointf2 };
                        if (item.IsUse3D)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                YPointf4 = new PointF(REgend1.Left + 2 - i, REgend1.Top + i);
                                YPointf5 = new PointF(REgend1.Left + REgend1.Width / 2 + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                YPointf2 = new PointF(REgend1.Left + 2 - i, REgend1.Bottom - 2 + i);
                                YPointf3 = new PointF(REgend1.Right + 2 - i, REgend1.Bottom - 2 + i);
                                YPointf6 = new PointF(REgend1.Right + 2 - i, REgend1.Top + REgend1.Height / 2 + i);
                                parray = new PointF[5] { YPointf4, YPointf5, YPointf6, YPointf3, YPointf2 };
                                if (i == 0 || i == 3)
                                {
                                    g.FillPolygon(sol, parray);
                                    g.DrawPolygon(ppp, parray);
                                }
                                else
                                {
                                    g.DrawPolygon(ppp, parray);
                                }
                            }
                        }
                        else
                        {
                            g.DrawPolygon(p, parray);
                            g.FillPolygon(sol, parray);
                        }
                    }
                    else
                    {
                        g.DrawLine(linePen, new PointF(REgend1.Left, REgend1.Top + REgend1.Height / 2), new PointF(REgend1.Right, REgend1.Top + REgend1.Height / 2));
                        if (point != null)
                        {
                            RectangleF Recpoints = new RectangleF(REgend1.Left + REgend1.Width / 2 - point.Width / 2, REgend1.Top + REgend1.Height / 2 - point.Width / 2, point.Width, point.Width);
                            DrawPoint(point, Recpoints);
                        }
                    }
                    break;
                // Spline: DrawCurve through just two points with tension 0.6 draws a straight
                // segment across the middle, followed by the centered marker.
                case ChartType.Spline:
                    PointF[] PointsArry = new PointF[2];
                    PointsArry.SetValue(new PointF(REgend1.Left, REgend1.Top + REgend1.Height / 2), 0);
                    PointsArry.SetValue(new PointF(REgend1.Right, REgend1.Top + REgend1.Height / 2), 1);
                    g.DrawCurve(linePen, PointsArry, 0.6f);
                    if (point != null)
                    {
                        RectangleF Recpoints = new RectangleF(REgend1.Left + REgend1.Width / 2 - point.Width / 2, REgend1.Top + REgend1.Height / 2 - point.Width / 2, point.Width, point.Width);
                        DrawPoint(point, Recpoints);
                    }
                    break;
                // StackedSpline is drawn exactly like Spline.
                case ChartType.StackedSpline:
                    PointsArry = new PointF[2];
                    PointsArry.SetValue(new PointF(REgend1.Left, REgend1.Top + REgend1.Height / 2), 0);
                    PointsArry.SetValue(new PointF(REgend1.Right, REgend1.Top + REgend1.Height / 2), 1);
                    g.DrawCurve(linePen, PointsArry, 0.6f);
                    if (point != null)
                    {
                        RectangleF Recpoints = new RectangleF(REgend1.Left + REgend1.Width / 2 - point.Width / 2, REgend1.Top + REgend1.Height / 2 - point.Width / 2, point.Width, point.Width);
                        DrawPoint(point, Recpoints);
                    }
                    break;
                // Pie: a 250 degree sector starting at 0 degrees, which GDI+ measures clockwise
                // from the positive x-axis. In 3D, four copies move up 1 unit each from Y + 2; the
                // first three are outlines in the palette outline color and the last, at Y - 1, is
                // filled.
                case ChartType.Pie:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 4; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X, REgend1.Y + 2 - row, REgend1.Width, REgend1.Height);
                            if (row == 3)
                                g.FillPie(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height, 0, 250);
                            else g.DrawPie(pp, rrec, 0, 250);
                        }
                    }
                    else
                    {
                        g.DrawPie(p, REgend1, 0, 250);
                        g.FillPie(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height, 0, 250);
                    }
                    break;
                // Doughnut uses the same sector icon as Pie.
                case ChartType.Doughnut:
                    if (item.IsUse3D)
                    {

                        for (int row = 0; row < 4; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X, REgend1.Y + 2 - row, REgend1.Width, REgend1.Height);
                            if (row == 3)
                                g.FillPie(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height, 0, 250);
                            else g.DrawPie(pp, rrec, 0, 250);
                        }
                        
                    }
                    else
                    {
                        g.DrawPie(p, REgend1, 0, 250);
                        g.FillPie(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height, 0, 250);
                    }
                    break;
                // In 3D, two filled triangles share the top apex and the bottom point 5 in from
                // the right, forming a front face and a right face, both outlined in the palette
                // color.
                case ChartType.Pylamid:
                    if (item.IsUse3D)
                    {
                        YPointf1 = new PointF(REgend1.X + REgend1.Width / 2, REgend1.Top);
                        YPointf2 = new PointF(REgend1.X + 5, REgend1.Bottom - 3);
                        YPointf3 = new PointF(REgend1.X, REgend1.Bottom);
                        YPointf4 = new PointF(REgend1.X + REgend1.Width - 5, REgend1.Bottom);
                        YPointf5 = new PointF(REgend1.Right, REgend1.Bottom - 3);
                        g.FillPolygon(sol, new PointF[3] { YPointf1, YPointf3, YPointf4 });
                        g.FillPolygon(sol, new PointF[3] { YPointf1, YPointf4, YPointf5 });
                        g.DrawPolygon(pp, new PointF[3] { YPointf1, YPointf3, YPointf4 });
                        g.DrawPolygon(pp, new PointF[3] { YPointf1, YPointf4, YPointf5 });
                    }
                    else
                    {
                        // Flat: a single triangle from the top center to the bottom corners, using
                        // the anchor points set at the start.
                        g.DrawPolygon(p, new PointF[3] { YPointf1, YPointf2, YPointf3 });
                        g.FillPolygon(sol, new PointF[3] { YPointf1, YPointf2, YPointf3 });
                    }
                    break;
                // Column 3D: five rectangles, each half the icon's height and 5 narrower, shifting
                // from X + 5 to X + 1 and down 1 each. For a 15 by 11 icon each is 10 by 5.5. The
                // first and last are filled and all are outlined in the shadow color.
                case ChartType.Column:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 5; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X + 5 - row, REgend1.Top + row, REgend1.Width - 5, REgend1.Height / 2);
                            if (row == 0 || row == 4)
                            {
                                g.FillRectangle(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                            else
                            {
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // StackedColumn uses the same icon as Column.
                case ChartType.StackedColumn:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 5; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X + 5 - row, REgend1.Top + row, REgend1.Width - 5, REgend1.Height / 2);
                            if (row == 0 || row == 4)
                            {
                                g.FillRectangle(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                            else
                            {
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // Bar uses the same icon as Column.
                case ChartType.Bar:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 5; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X + 5 - row, REgend1.Top + row, REgend1.Width - 5, REgend1.Height / 2);
                            if (row == 0 || row == 4)
                            {
                                g.FillRectangle(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                            else
                            {
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // StackedBar uses the same icon as Column.
                case ChartType.StackedBar:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 5; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X + 5 - row, REgend1.Top + row, REgend1.Width - 5, REgend1.Height / 2);
                            if (row == 0 || row == 4)
                            {
                                g.FillRectangle(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                            else
                            {
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // Gantt uses the same icon as Column.
                case ChartType.Gantt:
                    if (item.IsUse3D)
                    {
                        for (int row = 0; row < 5; row++)
                        {
                            RectangleF rrec = new RectangleF(REgend1.X + 5 - row, REgend1.Top + row, REgend1.Width - 5, REgend1.Height / 2);
                            if (row == 0 || row == 4)
                            {
                                g.FillRectangle(sol, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                            else
                            {
                                g.DrawRectangle(ppp, rrec.X, rrec.Y, rrec.Width, rrec.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // Circular 3D is a cylinder drawn back to front: bottom ellipse, body, then top
                // ellipse over it, with two side lines. For an 11-high icon both ellipses are 4
                // high and the body runs from Top + 4 with height 11 - 6 = 5. Flat draws a
                // gradient-filled rectangle.
                case ChartType.Circular:
                    if (item.IsUse3D)
                    {
                        RectangleF bottomEllips = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                        RectangleF topEllips = new RectangleF(REgend1.X + 2, REgend1.Top + 2, REgend1.Width - 4, 4);
                        g.DrawEllipse(pp,bottomEllips);
                        g.FillEllipse(ln, bottomEllips);
                        RectangleF mRect = new RectangleF(topEllips.X, topEllips.Y + topEllips.Height / 2, topEllips.Width, bottomEllips.Top - topEllips.Top);
                        g.FillRectangle(ln, mRect);
                        g.DrawEllipse(pp, topEllips);
                        g.FillEllipse(ln, topEllips);
                        g.DrawLine(pp, mRect.X, mRect.Y, mRect.X, mRect.Y + mRect.Height);                       
                        g.DrawLine(pp, mRect.X + mRect.Width, mRect.Y, mRect.X + mRect.Width, mRect.Y + mRect.Height);                        
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(ln, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // StackedCircular uses the same icon as Circular.
                case ChartType.StackedCircular:
                    if (item.IsUse3D)
                    {
                        RectangleF bottomEllips = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                        RectangleF topEllips = new RectangleF(REgend1.X + 2, REgend1.Top + 2, REgend1.Width - 4, 4);
                        g.DrawEllipse(pp, bottomEllips);
                        g.FillEllipse(ln, bottomEllips);
                        RectangleF mRect = new RectangleF(topEllips.X, topEllips.Y + topEllips.Height / 2, topEllips.Width, bottomEllips.Top - topEllips.Top);
                        g.FillRectangle(ln, mRect);
                        g.DrawEllipse(pp, topEllips);
                        g.FillEllipse(ln, topEllips);
                        g.DrawLine(pp, mRect.X, mRect.Y, mRect.X, mRect.Y + mRect.Height);                       
                        g.DrawLine(pp, mRect.X + mRect.Width, mRect.Y, mRect.X + mRect.Width, mRect.Y + mRect.Height);                       
                    }
                    else
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(ln, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    break;
                // Cone 3D: a gradient ellipse base 4 high, then a gradient triangle from Top + 2
                // down to bottom corners inset by 2, with both slanted edges outlined. Flat falls
                // back to the plain triangle built from the starting anchor points.
                case ChartType.Cone:
                    if (item.IsUse3D)
                    {
                        RectangleF BottomEllips = new RectangleF(REgend1.X + 2, REgend1.Bottom - 4, REgend1.Width - 4, 4);
                        YPointf1 = new PointF(REgend1.Left + REgend1.Width / 2, REgend1.Top + 2);
                        YPointf2 = new PointF(REgend1.Left + 2, REgend1.Bottom - 2);
                        YPointf3 = new PointF(REgend1.Right - 2, REgend1.Bottom - 2);
                        g.DrawEllipse(pp, BottomEllips);
                        g.FillEllipse(ln, BottomEllips);
                        g.FillPolygon(ln, new PointF[3] { YPointf1, YPointf2, YPointf3 });
                        g.DrawLine(pp, YPointf1, YPointf2);
                        g.DrawLine(pp, YPointf1, YPointf3);
                    }
                    else
                    {
                        g.DrawPolygon(p, new PointF[3] { YPointf1, YPointf2, YPointf3 });
                        g.FillPolygon(sol, new PointF[3] { YPointf1, YPointf2, YPointf3 });
                    }
                    break;
                // Scatter 3D needs item.Point, since it is read directly. Hollow types use a path
                // gradient from a white center to the icon color; filled types use the icon color
                // throughout. Star and None draw nothing, and Image is drawn by DrawPoint.
                case ChartType.Scatter:
                    if (item.IsUse3D)
                    {
                        GraphicsPath gp = new GraphicsPath();
                        switch (item.Point.PointType)
                        {
                            case PointType.Circle:
                                gp.AddEllipse(REgend1);
                                PathGradientBrush geb = new PathGradientBrush(gp);
                                geb.CenterColor = Color.White;
                                geb.SurroundColors = new Color[1] { item.IconColor };
                                g.DrawEllipse(p, REgend1);
                                g.FillEllipse(geb, REgend1);
                                break;
                            case PointType.FillCircle:
                                gp.AddEllipse(REgend1);
                                PathGradientBrush pgb = new PathGradientBrush(gp);
                                pgb.CenterColor = item.IconColor;
                                pgb.SurroundColors = new Color[1] { item.IconColor };
                                g.FillEllipse(pgb, REgend1);
                                g.DrawEllipse(p, REgend1);
                                break;
                            case PointType.Rectangle:
                                gp.AddRectangle(REgend1);
                                PathGradientBrush rgb = new PathGradientBrush(gp);
                                rgb.CenterColor = Color.White;
                                rgb.SurroundColors = new Color[1] { item.IconColor };
                                g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                                g.FillRectangle(rgb, REgend1);
                                break;
                            case PointType.FillRectangle:
                                gp.AddRectangle(REgend1);
                                PathGradientBrush frgb = new PathGradientBrush(gp);
                                frgb.CenterColor = item.IconColor;
                                frgb.SurroundColors = new Color[1] { item.IconColor };
                                g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                                g.FillRectangle(frgb, REgend1);
                                break;
                            case PointType.Triangle:
                                parray = new PointF[3] { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                                gp.AddPolygon(parray);
                                PathGradientBrush tgb = new PathGradientBrush(gp);
                                tgb.CenterColor = Color.White;
                                tgb.SurroundColors = new Color[1] { item.IconColor };
                                g.DrawPolygon(p, parray);
                                g.FillPolygon(tgb, parray);
                                break;
                            case PointType.FillTriangle:
                                parray = new PointF[3] { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                                gp.AddPolygon(parray);
                                PathGradientBrush ftgb = new PathGradientBrush(gp);
                                ftgb.CenterColor = item.IconColor;
                                ftgb.SurroundColors = new Color[1] { item.IconColor };
                                g.DrawPolygon(p, parray);
                                g.FillPolygon(ftgb, parray);
                                break;
                            case PointType.Star:
                                break;
                            case PointType.None:
                                break;
                            case PointType.Image:
                                DrawPoint(point, REgend1);
                                break;
                        }
                    }
                    else
                    {
                        // Flat scatter draws the marker at the full icon size rather than the
                        // half-height marker used for lines.
                        DrawPoint(point, REgend1);
                    }
                    break;
                // Stepline 3D replaces linePen with a default-width pen in the item's line style,
                // then draws five step lines, each shifted 1 right and 1 up. The first and last
                // copies use the outline pen, and their matching corners are joined afterwards to
                // form a box.
                case ChartType.Stepline:
                     if (item.IsUse3D)
                    {
                        linePen = new Pen(item.Line.LineColor);
                        linePen.DashCap = item.Line.DashCap;
                        linePen.DashStyle = item.Line.DashStyle;
                        linePen.EndCap = item.Line.EndCap;
                        linePen.StartCap = item.Line.StartCap;
                        PointF[] LastPoint = new PointF[4];
                        PointF[] FirstPoint = new PointF[4];
                        for (int i = 0; i < 5; i++)
                        {
                            // The step goes from two thirds down the icon on the left, across to
                            // the middle, up to one third down, then across to the right edge. For
                            // an icon 12 high, Y moves from Top + 8 to Top + 4.
                            YPointf1 = new PointF(REgend1.Left + i, REgend1.Top - i  + REgend1.Height * 2 / 3);
                            YPointf2 = new PointF(REgend1.Left + i + REgend1.Width / 2, REgend1.Top - i  + REgend1.Height * 2 / 3);
                            YPointf3 = new PointF(REgend1.Left + i + REgend1.Width / 2, REgend1.Bottom - i - REgend1.Height * 2 / 3);
                            YPointf4 = new PointF(REgend1.Right + i, REgend1.Bottom - i - REgend1.Height * 2 / 3);
                            if (i == 0 || i == 4)
                            {
                                g.DrawLines(pp, new PointF[4] { YPointf1, YPointf2, YPointf3, YPointf4 });
                                if (i == 0)
                                {
                                    // The corners of the first copy, joined below to the matching
                                    // corners of the last copy.
                                    LastPoint.SetValue(YPointf1, 0);
                                    LastPoint.SetValue(YPointf2, 1);
                                    LastPoint.SetValue(YPointf3, 2);
                                    LastPoint.SetValue(YPointf4, 3);
                                }
                                if (i == 4)
                                {
                                    FirstPoint.SetValue(YPointf1, 0);
                                    FirstPoint.SetValue(YPointf2, 1);
                                    FirstPoint.SetValue(YPointf3, 2);
                                    FirstPoint.SetValue(YPointf4, 3);
                                }
                            }
                            else
                            {
                                g.DrawLines(linePen, new PointF[4] { YPointf1, YPointf2, YPointf3, YPointf4 });
                            }
                        }
                        g.DrawLine(pp, LastPoint[0], FirstPoint[0]);
                        g.DrawLine(pp, LastPoint[1], FirstPoint[1]);
                        g.DrawLine(pp, LastPoint[2], FirstPoint[2]);
                        g.DrawLine(pp, LastPoint[3], FirstPoint[3]);
                    }
                    else
                    {
                        // Flat step at the same heights as the 3D version, with no offset copies.
                        YPointf1 = new PointF(REgend1.Left, REgend1.Top + REgend1.Height * 2 / 3);
                        YPointf2 = new PointF(REgend1.Left + REgend1.Width / 2, YPointf1.Y);
                        YPointf4 = new PointF(REgend1.Right, REgend1.Bottom - REgend1.Height * 2 / 3);
                        YPointf3 = new PointF(YPointf2.X, YPointf4.Y);
                        g.DrawLines(linePen, new PointF[4] { YPointf1, YPointf2, YPointf3, YPointf4 });

                    }                   
                    break;
                // Without an image path, ImageBar draws a plain filled rectangle. Otherwise the
                // bitmap is loaded from the file on every call and stretched into the icon box.
                case ChartType.ImageBar:
                    if (string.IsNullOrEmpty(item.Column.ImagesBarPath))
                    {
                        g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                        g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    }
                    else
                    {
                        Bitmap bitmap = new Bitmap(item.Column.ImagesBarPath);
                        // The float box is truncated to whole units, so X 105.5 becomes 105.
                        Rectangle rect = new Rectangle((int)REgend1.X, (int)REgend1.Y, (int)REgend1.Width, (int)REgend1.Height);
                        // The interpolation mode stays set on the Graphics after this icon, so
                        // everything drawn later on it uses bicubic scaling too.
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(bitmap, rect);
                        bitmap.Dispose();
                    }
                    break;
                // Radar reads item.Point directly. Hollow types are outlined with a 2-unit pen in
                // the icon color; filled types get a black outline and an icon-color fill. Star,
                // None and Image draw nothing.
                case ChartType.Radar:
                    Pen rPen = new Pen(item.IconColor);
                    rPen.Width = 2;
                    switch (item.Point.PointType)
                    {
                        case PointType.Circle:
                            g.DrawEllipse(rPen,REgend1);
                            break;
                        case PointType.FillCircle:
                            g.DrawEllipse(p, REgend1);
                            g.FillEllipse(sol, REgend1);
                            break;
                        case PointType.Rectangle:
                            g.DrawRectangle(rPen, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            break;
                        case PointType.FillRectangle:
                            g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                            g.FillRectangle(sol, REgend1);
                            break;
                        case PointType.Triangle:
                            parray = new PointF[3] { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                            g.DrawPolygon(rPen, parray);
                            break;
                        case PointType.FillTriangle:
                            parray = new PointF[3] { new PointF(REgend1.X + REgend1.Width / 2, REgend1.Y), new PointF(REgend1.X, REgend1.Y + REgend1.Height), new PointF(REgend1.X + REgend1.Width, REgend1.Y + REgend1.Height) };
                            g.DrawPolygon(p, parray);
                            g.FillPolygon(sol, parray);
                            break;
                        case PointType.Star:
                            break;
                        case PointType.None:
                            break;
                        case PointType.Image:
                            break;
                    }
                    rPen.Dispose();
                    break;
                // ChartType.None draws an icon only for side legends: a horizontal line across the
                // last header's width, inset 10 at each end, at the cell's vertical middle, using
                // the row's line pen.
                case ChartType.None:
                    if (box.Location == LegendLocation.Right || box.Location == LegendLocation.Left)
                    {
                        g.DrawLine(linePen, new PointF(RecHeader.Left +10, REgend1.Y + REgend1.Height / 2), new PointF(RecHeader.Right -10, REgend1.Y + REgend1.Height / 2));
                    }
                    break;
                // Any other chart type gets a plain outlined rectangle filled with the icon color.
                default :
                    g.DrawRectangle(p, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    g.FillRectangle(sol, REgend1.X, REgend1.Y, REgend1.Width, REgend1.Height);
                    break;
            }
        }
        /// <summary>
        /// Draws a marker in PointREc. Hollow types get a black outline filled white; filled types
        /// get a black outline filled with the icon color. The fill is drawn after the outline in
        /// both. Star and None draw nothing.
        /// </summary>
        private void DrawPoint(Points pointsobj,RectangleF PointREc)
        {
            // The marker color comes from sol, so DrawLegendItem must have set sol for the current
            // row first.
            SolPoint = new SolidBrush(sol.Color);
            switch (pointsobj.PointType)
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
                    PointF[] parray = new PointF[3] { new PointF(PointREc.X + PointREc.Width / 2, PointREc.Y), new PointF(PointREc.X, PointREc.Y + PointREc.Height), new PointF(PointREc.X + PointREc.Width, PointREc.Y + PointREc.Height) };
                    g.DrawPolygon(p, parray);
                    g.FillPolygon(WhiteSol, parray);
                    break;                
                case PointType.FillTriangle:
                    PointF[] parray1 = new PointF[3] { new PointF(PointREc.X + PointREc.Width / 2, PointREc.Y), new PointF(PointREc.X, PointREc.Y + PointREc.Height), new PointF(PointREc.X + PointREc.Width, PointREc.Y + PointREc.Height) };
                    g.DrawPolygon(p, parray1);
                    g.FillPolygon(SolPoint, parray1);
                    break;
                case PointType.Star:
                    break;
                case PointType.Image:
                    // The Image case needs a path that is neither null nor whitespace; otherwise
                    // nothing is drawn.
                    if (pointsobj.PointImage != null && pointsobj.PointImage.Trim().Length > 0)
                    {
                        Image _bitmap = new Bitmap(pointsobj.PointImage);
                        g.SetClip(PointREc);
                        // The image keeps its natural size and is centered on the marker box, with
                        // the clip hiding what overflows. Width / 2 is integer division, so a
                        // 15-wide image contributes 7. With a 5.5 box at X 100, a 16-wide image
                        // starts at X 100 + 2.75 - 8 = 94.75.
                        g.DrawImage(_bitmap, new PointF(PointREc.X + (PointREc.Width / 2 - _bitmap.Width / 2), PointREc.Y + (PointREc.Height / 2 - _bitmap.Height / 2)));
                        // The clip is reset to a rectangle of the legend's size at startPoint,
                        // which replaces whatever clip the Graphics had before this marker.
                        g.SetClip(new RectangleF(startPoint, new SizeF(box.Width, box.Height)));
                        _bitmap.Dispose();
                    }
                    break;
                case PointType.None:
                    break;
            }
        }

        /// <summary>
        /// Releases the pen and brush instances the fields hold now, which come from the last row
        /// and the last header drawn. The null checks let Dispose run on a drawer that never drew.
        /// </summary>
        public void Dispose()
        {
            if(p!=null)
                p.Dispose();
            if (pp != null)
                pp.Dispose();
            if (ppp != null)
                ppp.Dispose();
            if (linePen != null)
                linePen.Dispose();
            if (sol != null)
                sol.Dispose();
            if (ForSol != null)
                ForSol.Dispose();
            if (WhiteSol != null)
                WhiteSol.Dispose();
            if (SolValue != null)
                SolValue.Dispose();
            if (SolPercent != null)
                SolPercent.Dispose();
            if (SolIcon != null)
                SolIcon.Dispose();
            if (SolName != null)
                SolName.Dispose();
        }
    }
}
