/*
 * Renders a chart into a bitmap and shows it as the stretched background image of a PictureBox
 * that fills the control. The design objects (designer, titles, legend, logo, layout and series
 * dictionary) live in this control's fields. DrawDefault hands them to a freshly built ElvoLio
 * engine, and DrawChart checks a license file and a registry value, draws, publishes the image and
 * then disposes the engine. Context-menu handlers and the real-time methods change those objects
 * or the series data and then call DrawChart again, so every change ends in a full redraw.
 * PictureBox mouse events are raised again as this control's Chart* events, with an optional
 * reversible drag frame, and design mode shows a random sample chart instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Data;
using System.Drawing.Imaging;
using System.Collections;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.Xml;
using System.Xml.XPath;

namespace Drarevex.WindowsForm4
{
    /// <summary>
    /// User control that shows charts as the background image of a docked PictureBox. Each draw
    /// builds a new ElvoLio engine from this control's designer, title, legend, logo and series
    /// settings, so those objects carry the state from one draw to the next. The engine itself is
    /// rebuilt every time.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap("C:\\Program Files (x86)\\Elvolio 4.3\\winform\\images\\hhippo.bmp")]
    [DefaultEvent("ChartSizeChanged")]
    [Designer(typeof(DrarevexDesignerVerb))]
    [DesignTimeVisible(true)]
    
    public class hElvoLio : System.Windows.Forms.UserControl, IChart
    {
        /// <summary>
        /// Container that owns contextMenuStrip1, which is created with it in InitializeComponent;
        /// Dispose frees it and everything it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked to fill the control. Each drawn chart becomes its BackgroundImage, and image
        /// saving, printing and every mouse event go through it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Shared by the four image-format save handlers, which each reset its file name, filter
        /// and title before showing it.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// AddContextMenu indexes its top-level Items by ContextMenuType values, so the order in
        /// which InitializeComponent adds them must match that enum.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chartsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem circularToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pylamidToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem effectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem is3dToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isfigureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem splineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem percentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valuepercentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        /// <summary>
        /// Used by Print only when no ChartPrinting handler is attached.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripMenuItem userMenu1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMenu10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pNGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jPGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gIFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sumviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Used only by ExportExcel, with its own xls filter and default extension.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem pylamidColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem starToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem figureLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transparancyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isbackgridToolStripMenuItem;

        /// <summary>
        /// Rebuilt by each DrawDefault call and disposed at the end of DrawChart. Outside a draw it
        /// holds either a disposed engine or a new one that has not drawn yet; the lasting state is
        /// in the fields below.
        /// </summary>
        private ElvoLio Drarevex;
        /// <summary>
        /// Set to the control's Name on every DrawChart and passed to the engine.
        /// </summary>
        private string _ChartID;
        /// <summary>
        /// Backing field for the float Left property, kept apart from the control's real position.
        /// </summary>
        private float _left;
        private float _top;
        /// <summary>
        /// Passed unchanged to the engine by DrawDefault; null until it is set.
        /// </summary>
        private string _SeriesAreaRate;
        /// <summary>
        /// Assigned only in DrawChart's finally block, so it stays null until the first DrawChart;
        /// CopyToClipboard and the copy menu read it.
        /// </summary>
        private System.Drawing.Bitmap _ChartImage;
        private System.Drawing.Graphics _ChartGraphic;
        private System.Drawing.RectangleF _ChartRectangle;
        /// <summary>
        /// Created in the constructor and in ResetAll, but DrawDefault does not hand it to the
        /// engine.
        /// </summary>
        private Layout _Layout;
        /// <summary>
        /// These design objects persist across draws: each DrawDefault assigns these instances to
        /// the new engine, and the menu handlers change them here before they redraw.
        /// </summary>
        private ChartDesigner _Designer;
        private Title _titles;
        private LegendBox _legendBox;
        private Logo _logo;
        private SeriesListDictionary _SeriesListDictionary;
        /// <summary>
        /// Result of the last SaveImage call: null on success, otherwise the exception message.
        /// </summary>
        private string _Message;
        /// <summary>
        /// ControlDevelperLIC appends to this on each failed check and nothing here clears it, so
        /// repeated failures make the license error text grow.
        /// </summary>
        private string _InnerMessage;
        /// <summary>
        /// Path given to the last SaveImage call, kept even if the save failed.
        /// </summary>
        private string _ChartFileName;
        /// <summary>
        /// When true, mouse down, move and up draw a dashed reversible drag frame, and a release
        /// can raise ChartMouseDrag.
        /// </summary>
        private bool _IsDrag;
        /// <summary>
        /// Sized in AddContextMenu to the number of ContextMenuType values.
        /// </summary>
        private ContextMenuType[] ContextMenuTypes;
        private SeriesList originalSlist;

        /// <summary>
        /// Holds "32" or "64". InitChart fills it from the process when it is still empty, and the
        /// license checks compare it with "64" to choose the Wow6432Node registry path.
        /// </summary>
        private string _systemtype = "";

        /// <summary>
        /// Defaults read back through Width2 and Height2; DrawDefault sizes the engine from
        /// pictureBox1 instead.
        /// </summary>
        private float _width= 400;
        private float _height= 270;
        /// <summary>
        /// Changing DesignType or PaletteType redraws the design-time sample; changing Direction
        /// does not.
        /// </summary>
        private ChartDesignType _designType=ChartDesignType.None;
        private GraphAreaLocation _Direction = GraphAreaLocation.Vertical;
        private PaletteType _PaletteType = PaletteType.Default;
        /// <summary>
        /// Read once, in InitChart. Changing it after load neither attaches nor removes the menu.
        /// </summary>
        private bool _IsUseContextMenu=true;
        /// <summary>
        /// Passed unchanged to the engine on each DrawDefault.
        /// </summary>
        private bool _IsEmptyanalysis = true;
        /// <summary>
        /// True from a left-button press until the next button release while IsDrag is on; only
        /// then does MouseMove redraw the frame.
        /// </summary>
        private bool isDraginner=false;
        /// <summary>
        /// Press position in screen coordinates, the same space that
        /// ControlPaint.DrawReversibleFrame draws in.
        /// </summary>
        System.Drawing.Point startPoint= new Point();
        /// <summary>
        /// Current frame in screen coordinates. Width and height go negative when dragging left or
        /// up from the start point, and MouseUp resets it to empty.
        /// </summary>
        System.Drawing.Rectangle dragRectangle = new Rectangle();
        
        
        /// <summary>
        /// Gives each null design object a new default instance, builds an engine with DrawDefault
        /// and shows that engine's ChartImage before any draw has run. The license check and a full
        /// draw happen only when a DrawChart overload is called.
        /// </summary>
        public hElvoLio()
        {
            InitializeComponent();
            // On this path the fields are still null, so each one gets a fresh default instance.
            if (this.Designer == null)
                this.Designer = new ChartDesigner();
            if (this.Titles == null)
                this.Titles = new Title();
            if (this.LegendBox == null)
                this.LegendBox = new LegendBox();
            if (this.Logo == null)
                this.Logo = new Logo();
            if (this._Layout == null)
                this._Layout = new Layout();
            if (this.SeriesListDictionary == null)
                this.SeriesListDictionary = new SeriesListDictionary();
            if (_RealTimeList == null)
                _RealTimeList = new DrarevexRealTimeAttributeCollection();
            // DrawDefault also copies pictureBox1's size onto the control; after
            // InitializeComponent that size is 610×367.
            DrawDefault();

            this.pictureBox1.BackgroundImage = this.Drarevex.ChartImage;
            Refresh();
        }

        /// <summary>
        /// Disposing components also frees the context menu; the base class disposes pictureBox1
        /// through Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. pictureBox1 is docked to fill with
        /// BackgroundImageLayout.Stretch, so an old image stretches on resize until the next draw,
        /// and each of its mouse events is wired to a handler that raises it again. The sixteen
        /// top-level menu items are added in the fixed order that AddContextMenu indexes by
        /// ContextMenuType. Several submenu items (3D, figure location, transparency, radar, bar
        /// and pyramid column) start hidden, and nothing else in this class changes their
        /// visibility. The control gets a transparent back colour and a 200×140 minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hElvoLio));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pNGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jPGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gIFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pylamidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.percentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valuepercentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.effectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.is3dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.isfigureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sumviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.defaultToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leftToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.figureLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transparancyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.starToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pylamidColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isbackgridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(610, 367);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);

            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.imageToolStripMenuItem,
                this.chartsToolStripMenuItem,
                this.legendToolStripMenuItem,
                this.effectToolStripMenuItem,
                this.toolToolStripMenuItem,
                this.copyToolStripMenuItem1,
                this.userMenu1ToolStripMenuItem,
                this.userMenu2ToolStripMenuItem,
                this.userMenu3ToolStripMenuItem,
                this.userMenu4ToolStripMenuItem,
                this.userMenu5ToolStripMenuItem,
                this.userMenu6ToolStripMenuItem,
                this.userMenu7ToolStripMenuItem,
                this.userMenu8ToolStripMenuItem,
                this.userMenu9ToolStripMenuItem,
                this.userMenu10ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 378);

            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.pNGToolStripMenuItem,
                this.jPGToolStripMenuItem,
                this.gIFToolStripMenuItem,
                this.bMPToolStripMenuItem});
            this.imageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("imageToolStripMenuItem.Image")));
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.imageToolStripMenuItem.Tag = "0";
            this.imageToolStripMenuItem.Text = "이미지 저장";

            this.pNGToolStripMenuItem.Name = "pNGToolStripMenuItem";
            this.pNGToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.pNGToolStripMenuItem.Text = "PNG";
            this.pNGToolStripMenuItem.Click += new System.EventHandler(this.pNGToolStripMenuItem_Click);

            this.jPGToolStripMenuItem.Name = "jPGToolStripMenuItem";
            this.jPGToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.jPGToolStripMenuItem.Text = "JPG";
            this.jPGToolStripMenuItem.Click += new System.EventHandler(this.jPGToolStripMenuItem_Click);

            this.gIFToolStripMenuItem.Name = "gIFToolStripMenuItem";
            this.gIFToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.gIFToolStripMenuItem.Text = "GIF";
            this.gIFToolStripMenuItem.Click += new System.EventHandler(this.gIFToolStripMenuItem_Click);

            this.bMPToolStripMenuItem.Name = "bMPToolStripMenuItem";
            this.bMPToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.bMPToolStripMenuItem.Text = "BMP";
            this.bMPToolStripMenuItem.Click += new System.EventHandler(this.bMPToolStripMenuItem_Click);

            this.chartsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lineToolStripMenuItem,
                this.splineToolStripMenuItem,
                this.columnToolStripMenuItem,
                this.pylamidColumnToolStripMenuItem,
                this.ganttToolStripMenuItem,
                this.circularToolStripMenuItem,
                this.pieToolStripMenuItem,
                this.starToolStripMenuItem,
                this.pylamidToolStripMenuItem});
            this.chartsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("chartsToolStripMenuItem.Image")));
            this.chartsToolStripMenuItem.Name = "chartsToolStripMenuItem";
            this.chartsToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.chartsToolStripMenuItem.Tag = "1";
            this.chartsToolStripMenuItem.Text = "차트 종류";

            this.lineToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lineToolStripMenuItem.Image")));
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lineToolStripMenuItem.Text = "라인";
            this.lineToolStripMenuItem.Click += new System.EventHandler(this.lineToolStripMenuItem_Click);

            this.splineToolStripMenuItem.Name = "splineToolStripMenuItem";
            this.splineToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.splineToolStripMenuItem.Text = "스플라인";
            this.splineToolStripMenuItem.Click += new System.EventHandler(this.splineToolStripMenuItem_Click);

            this.columnToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("columnToolStripMenuItem.Image")));
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.columnToolStripMenuItem.Text = "컬럼";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);

            this.circularToolStripMenuItem.Name = "circularToolStripMenuItem";
            this.circularToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.circularToolStripMenuItem.Text = "원기둥";
            this.circularToolStripMenuItem.Click += new System.EventHandler(this.circularToolStripMenuItem_Click);

            this.pieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pieToolStripMenuItem.Image")));
            this.pieToolStripMenuItem.Name = "pieToolStripMenuItem";
            this.pieToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pieToolStripMenuItem.Text = "파이";
            this.pieToolStripMenuItem.Click += new System.EventHandler(this.pieToolStripMenuItem_Click);

            this.pylamidToolStripMenuItem.Name = "pylamidToolStripMenuItem";
            this.pylamidToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pylamidToolStripMenuItem.Text = "피라미드";
            this.pylamidToolStripMenuItem.Click += new System.EventHandler(this.pylamidToolStripMenuItem_Click);

            this.legendToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.legendViewToolStripMenuItem,
                this.legendLocationToolStripMenuItem,
                this.legendTypeToolStripMenuItem});
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.legendToolStripMenuItem.Tag = "3";
            this.legendToolStripMenuItem.Text = "범례 표시";

            this.legendViewToolStripMenuItem.Name = "legendViewToolStripMenuItem";
            this.legendViewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.legendViewToolStripMenuItem.Text = "범례 표시";
            this.legendViewToolStripMenuItem.Click += new System.EventHandler(this.legendViewToolStripMenuItem_Click);

            this.legendLocationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.defaultToolStripMenuItem1,
                this.leftToolStripMenuItem,
                this.topToolStripMenuItem,
                this.bottomToolStripMenuItem});
            this.legendLocationToolStripMenuItem.Name = "legendLocationToolStripMenuItem";
            this.legendLocationToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.legendLocationToolStripMenuItem.Text = "범례 위치";

            this.defaultToolStripMenuItem1.Name = "defaultToolStripMenuItem1";
            this.defaultToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.defaultToolStripMenuItem1.Text = "Default";
            this.defaultToolStripMenuItem1.Click += new System.EventHandler(this.defaultToolStripMenuItem1_Click);

            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.leftToolStripMenuItem.Text = "Left";
            this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);

            this.topToolStripMenuItem.Name = "topToolStripMenuItem";
            this.topToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.topToolStripMenuItem.Text = "Top";
            this.topToolStripMenuItem.Click += new System.EventHandler(this.topToolStripMenuItem_Click);

            this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            this.bottomToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.bottomToolStripMenuItem.Text = "Bottom";
            this.bottomToolStripMenuItem.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);

            this.legendTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.valueToolStripMenuItem,
                this.percentToolStripMenuItem,
                this.valuepercentToolStripMenuItem});
            this.legendTypeToolStripMenuItem.Name = "legendTypeToolStripMenuItem";
            this.legendTypeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.legendTypeToolStripMenuItem.Text = "범례 형태";

            this.valueToolStripMenuItem.Name = "valueToolStripMenuItem";
            this.valueToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.valueToolStripMenuItem.Text = "값";
            this.valueToolStripMenuItem.Click += new System.EventHandler(this.valueToolStripMenuItem_Click);

            this.percentToolStripMenuItem.Name = "percentToolStripMenuItem";
            this.percentToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.percentToolStripMenuItem.Text = "퍼센트";
            this.percentToolStripMenuItem.Click += new System.EventHandler(this.percentToolStripMenuItem_Click);

            this.valuepercentToolStripMenuItem.Name = "valuepercentToolStripMenuItem";
            this.valuepercentToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.valuepercentToolStripMenuItem.Text = "값 + 퍼센트";
            this.valuepercentToolStripMenuItem.Click += new System.EventHandler(this.valuepercentToolStripMenuItem_Click);

            this.effectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.is3dToolStripMenuItem,
                this.toolStripMenuItem1,
                this.isfigureToolStripMenuItem,
                this.sumviewToolStripMenuItem,
                this.toolStripMenuItem2,
                this.gridToolStripMenuItem,
                this.figureLocationToolStripMenuItem,
                this.transparancyToolStripMenuItem,
                this.isbackgridToolStripMenuItem});
            this.effectToolStripMenuItem.Name = "effectToolStripMenuItem";
            this.effectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.effectToolStripMenuItem.Tag = "4";
            this.effectToolStripMenuItem.Text = "효과";

            this.is3dToolStripMenuItem.Name = "is3dToolStripMenuItem";
            this.is3dToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.is3dToolStripMenuItem.Text = "3D입체";
            this.is3dToolStripMenuItem.Visible = false;
            this.is3dToolStripMenuItem.Click += new System.EventHandler(this.is3dToolStripMenuItem_Click);

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            this.toolStripMenuItem1.Visible = false;

            this.isfigureToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("isfigureToolStripMenuItem.Image")));
            this.isfigureToolStripMenuItem.Name = "isfigureToolStripMenuItem";
            this.isfigureToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.isfigureToolStripMenuItem.Text = "데이터수치";
            this.isfigureToolStripMenuItem.Click += new System.EventHandler(this.isfigureToolStripMenuItem_Click);

            this.sumviewToolStripMenuItem.Name = "sumviewToolStripMenuItem";
            this.sumviewToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sumviewToolStripMenuItem.Text = "합계 데이터수치";
            this.sumviewToolStripMenuItem.Click += new System.EventHandler(this.sumviewToolStripMenuItem_Click);

            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);

            this.gridToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.bothToolStripMenuItem,
                this.verticalToolStripMenuItem,
                this.horizonToolStripMenuItem,
                this.noneToolStripMenuItem1});
            this.gridToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("gridToolStripMenuItem.Image")));
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.gridToolStripMenuItem.Text = "그리드";

            this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            this.bothToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.bothToolStripMenuItem.Text = "모두(기본값)";
            this.bothToolStripMenuItem.Click += new System.EventHandler(this.bothToolStripMenuItem_Click);

            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.verticalToolStripMenuItem.Text = "수직";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);

            this.horizonToolStripMenuItem.Name = "horizonToolStripMenuItem";
            this.horizonToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.horizonToolStripMenuItem.Text = "수평";
            this.horizonToolStripMenuItem.Click += new System.EventHandler(this.horizonToolStripMenuItem_Click);

            this.noneToolStripMenuItem1.Name = "noneToolStripMenuItem1";
            this.noneToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.noneToolStripMenuItem1.Text = "(없음)";
            this.noneToolStripMenuItem1.Click += new System.EventHandler(this.noneToolStripMenuItem1_Click);

            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.printToolStripMenuItem,
                this.exportToolStripMenuItem});
            this.toolToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolToolStripMenuItem.Image")));
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.toolToolStripMenuItem.Tag = "5";
            this.toolToolStripMenuItem.Text = "도구";

            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "인쇄";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);

            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.excelToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem.Text = "내보내기";

            this.excelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("excelToolStripMenuItem.Image")));
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);

            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.copyToolStripMenuItem1.Tag = "7";
            this.copyToolStripMenuItem1.Text = "복사";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);

            this.userMenu1ToolStripMenuItem.Name = "userMenu1ToolStripMenuItem";
            this.userMenu1ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu1ToolStripMenuItem.Text = "UserMenu1";
            this.userMenu1ToolStripMenuItem.Visible = false;

            this.userMenu2ToolStripMenuItem.Name = "userMenu2ToolStripMenuItem";
            this.userMenu2ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu2ToolStripMenuItem.Text = "UserMenu2";
            this.userMenu2ToolStripMenuItem.Visible = false;

            this.userMenu3ToolStripMenuItem.Name = "userMenu3ToolStripMenuItem";
            this.userMenu3ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu3ToolStripMenuItem.Text = "UserMenu3";
            this.userMenu3ToolStripMenuItem.Visible = false;

            this.userMenu4ToolStripMenuItem.Name = "userMenu4ToolStripMenuItem";
            this.userMenu4ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu4ToolStripMenuItem.Text = "UserMenu4";
            this.userMenu4ToolStripMenuItem.Visible = false;

            this.userMenu5ToolStripMenuItem.Name = "userMenu5ToolStripMenuItem";
            this.userMenu5ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu5ToolStripMenuItem.Text = "UserMenu5";
            this.userMenu5ToolStripMenuItem.Visible = false;

            this.userMenu6ToolStripMenuItem.Name = "userMenu6ToolStripMenuItem";
            this.userMenu6ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu6ToolStripMenuItem.Text = "UserMenu6";

            this.userMenu7ToolStripMenuItem.Name = "userMenu7ToolStripMenuItem";
            this.userMenu7ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu7ToolStripMenuItem.Text = "UserMenu7";

            this.userMenu8ToolStripMenuItem.Name = "userMenu8ToolStripMenuItem";
            this.userMenu8ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu8ToolStripMenuItem.Text = "UserMenu8";

            this.userMenu9ToolStripMenuItem.Name = "userMenu9ToolStripMenuItem";
            this.userMenu9ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu9ToolStripMenuItem.Text = "UserMenu9";

            this.userMenu10ToolStripMenuItem.Name = "userMenu10ToolStripMenuItem";
            this.userMenu10ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.userMenu10ToolStripMenuItem.Text = "UserMenu10";

            this.printDialog1.UseEXDialog = true;

            this.defaultToolStripMenuItem2.Name = "defaultToolStripMenuItem2";
            this.defaultToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.defaultToolStripMenuItem2.Text = "기본위치";
            this.defaultToolStripMenuItem2.Click += new System.EventHandler(this.defaultToolStripMenuItem2_Click);

            this.bottomToolStripMenuItem1.Name = "bottomToolStripMenuItem1";
            this.bottomToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.bottomToolStripMenuItem1.Text = "아래";
            this.bottomToolStripMenuItem1.Click += new System.EventHandler(this.bottomToolStripMenuItem1_Click);

            this.topToolStripMenuItem1.Name = "topToolStripMenuItem1";
            this.topToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.topToolStripMenuItem1.Text = "위";
            this.topToolStripMenuItem1.Click += new System.EventHandler(this.topToolStripMenuItem1_Click);

            this.leftToolStripMenuItem1.Name = "leftToolStripMenuItem1";
            this.leftToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.leftToolStripMenuItem1.Text = "왼쪽";
            this.leftToolStripMenuItem1.Click += new System.EventHandler(this.leftToolStripMenuItem1_Click);

            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.rightToolStripMenuItem.Text = "오른쪽";
            this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);

            this.figureLocationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.defaultToolStripMenuItem2,
                this.bottomToolStripMenuItem1,
                this.topToolStripMenuItem1,
                this.leftToolStripMenuItem1,
                this.rightToolStripMenuItem});
            this.figureLocationToolStripMenuItem.Name = "figureLocationToolStripMenuItem";
            this.figureLocationToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.figureLocationToolStripMenuItem.Text = "수치위치";
            this.figureLocationToolStripMenuItem.Visible = false;

            this.transparancyToolStripMenuItem.Name = "transparancyToolStripMenuItem";
            this.transparancyToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.transparancyToolStripMenuItem.Text = "transparancy";
            this.transparancyToolStripMenuItem.Visible = false;

            this.starToolStripMenuItem.Name = "starToolStripMenuItem";
            this.starToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.starToolStripMenuItem.Text = "방사형";
            this.starToolStripMenuItem.Visible = false;

            this.ganttToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ganttToolStripMenuItem.Image")));
            this.ganttToolStripMenuItem.Name = "ganttToolStripMenuItem";
            this.ganttToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ganttToolStripMenuItem.Text = "바(Bar)";
            this.ganttToolStripMenuItem.Visible = false;
            this.ganttToolStripMenuItem.Click += new System.EventHandler(this.ganttToolStripMenuItem_Click);

            this.pylamidColumnToolStripMenuItem.Name = "pylamidColumnToolStripMenuItem";
            this.pylamidColumnToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pylamidColumnToolStripMenuItem.Text = "피라미드컬럼";
            this.pylamidColumnToolStripMenuItem.Visible = false;
            this.pylamidColumnToolStripMenuItem.Click += new System.EventHandler(this.pylamidColumnToolStripMenuItem_Click);

            this.isbackgridToolStripMenuItem.Name = "isbackgridToolStripMenuItem";
            this.isbackgridToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.isbackgridToolStripMenuItem.Text = "배경색효과";
            this.isbackgridToolStripMenuItem.Click += new System.EventHandler(this.isbackgridToolStripMenuItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox1);
            this.MinimumSize = new System.Drawing.Size(200, 140);
            this.Name = "hElvoLio";
            this.Size = new System.Drawing.Size(610, 367);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Raises ChartSizeChanged only when a handler is attached. The other On* methods here use
        /// the same check-then-invoke form, with this control as the sender.
        /// </summary>
        protected virtual void OnChartSizeChanged(EventArgs e)
        {
            if (ChartSizeChanged != null)
            {

                ChartSizeChanged(this, e);
            }
        }
        protected virtual void OnChartClick(EventArgs e)
        {
            if (ChartClick != null)
            {
                ChartClick(this, e);
            }
        }
        protected virtual void OnChartDoubleClick(EventArgs e)
        {
            if (ChartDoubleClick != null)
            {
                ChartDoubleClick(this, e);
            }
        }
        protected virtual void OnChartMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            if (ChartMouseClick != null)
            {
                ChartMouseClick(this, e);
            }
        }
        protected virtual void OnChartMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            if (ChartMouseDoubleClick != null)
            {
                ChartMouseDoubleClick(this, e);
            }
        }
        protected virtual void OnChartMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (ChartMouseDown != null)
            {
                ChartMouseDown(this, e);
            }
        }
        protected virtual void OnChartMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (ChartMouseUp != null)
            {
                ChartMouseUp(this, e);
            }
        }
        protected virtual void OnChartMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            if (ChartMouseMove != null)
            {
                ChartMouseMove(this, e);
            }
        }
        protected virtual void OnChartMouseHover(EventArgs e)
        {
            if (ChartMouseHover != null)
            {
                ChartMouseHover(this, e);
            }
        }
        protected virtual void OnChartMouseEnter(EventArgs e)
        {
            if (ChartMouseEnter != null)
            {
                ChartMouseEnter(this, e);
            }
        }
        protected virtual void OnChartMouseLeave(EventArgs e)
        {
            if (ChartMouseLeave != null)
            {
                ChartMouseLeave(this, e);
            }
        }
        protected virtual void OnDataBinging(EventArgs e)
        {
            if (ChartDataBinging != null)
            {
                ChartDataBinging(this, e);
            }
        }
        [Category("ElvoLio Event"), Description("차트 사이즈가 변경될때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartSizeChanged;
        [Category("ElvoLio Event")]
        [Description("이 이벤트를 통해 차트 데이터를 실시간으로 반영할 수 있습니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartDataBinging;
        /// <summary>
        /// On resize, builds an engine at the new size and raises ChartSizeChanged, but redraws
        /// only in design mode. At run time the old image stays stretched until the next DrawChart,
        /// which a ChartSizeChanged handler can call.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {

            DrawDefault();
            OnChartSizeChanged(new System.EventArgs());
            DrawSampleChart();
        }
        protected virtual void OnChartDesignTypeChanged(EventArgs e)
        {
            if (ChartDesignTypeChanged != null)
            {

                ChartDesignTypeChanged(this, e);
            }
        }
        [Category("ElvoLio Event"), Description("차트 디자인타입이 변경될때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartDesignTypeChanged;
        /// <summary>
        /// Called once per ContextMenuType by AddContextMenu. A handler may rename or re-image user
        /// items and can set Cancel to hide any item.
        /// </summary>
        protected virtual void OnChartContextMenuAdded(ContextMenuEventArgs e)
        {
            if (ChartContextMenuCreated != null)
            {
                ChartContextMenuCreated(this, e);
            }
        }
        [Category("ElvoLio Event"), Description("차트 컨텍스트메뉴가 생성될 때 발생합니다.")]
        [Browsable(true)]
        public event ContextMenuEventHandler ChartContextMenuCreated;

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            OnChartClick(new System.EventArgs());
        }

        private void pictureBox1_DoubleClick(object sender, System.EventArgs e)
        {
            OnChartDoubleClick(new System.EventArgs());
        }
        [Category("ElvoLio Event"), Description("차트가 클릭될 때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartClick;
        [Category("ElvoLio Event"), Description("차트를 더블 클릭될 때 발생합니다. ")]
        [Browsable(true)]
        public event System.EventHandler ChartDoubleClick;

        /// <summary>
        /// Copies the PictureBox's arguments into a new MouseEventArgs. pictureBox1 fills the
        /// control from (0,0), so X and Y are also in this control's coordinates.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnChartMouseClick(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        private void pictureBox1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnChartMouseDoubleClick(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }
        [Category("ElvoLio Event"), Description("차트에 마우스를 클릭될 때 발생합니다.")]
        [Browsable(true)]
        public event System.Windows.Forms.MouseEventHandler ChartMouseClick;
        [Category("ElvoLio Event"), Description("차트에 마우스를 더블클릭될 때 발생합니다.")]
        [Browsable(true)]
        public event System.Windows.Forms.MouseEventHandler ChartMouseDoubleClick;
        [Category("ElvoLio Event"), Description("차트에 마우스가 있을때 마우스 단추를 누를때 발생합니다.")]
        [Browsable(true)]
        public event System.Windows.Forms.MouseEventHandler ChartMouseDown;
        [Category("ElvoLio Event"), Description("차트에 마우스가 있을때 마우스 단추를 놓으면 발생합니다.")]
        [Browsable(true)]
        public event System.Windows.Forms.MouseEventHandler ChartMouseUp;
        [Category("ElvoLio Event"), Description("차트에 마우스가 있을때 마우스가 움직이면 발생합니다.")]
        [Browsable(true)]
        public event System.Windows.Forms.MouseEventHandler ChartMouseMove;
        [Category("ElvoLio Event"), Description("차트에 마우스가 일정시간 동안 컨트롤의 내부에 있을 때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartMouseHover;
        [Category("ElvoLio Event"), Description("차트에 마우스가 보이는 부분으로 가져갈 때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartMouseEnter;
        [Category("ElvoLio Event"), Description("차트에 마우스가 보이는 부분에서 벗어날 때 발생합니다.")]
        [Browsable(true)]
        public event System.EventHandler ChartMouseLeave;
        /// <summary>
        /// While IsDrag is on, any button records the press point in screen coordinates, but only
        /// the left button arms the frame. ChartMouseDown fires in every case.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_IsDrag)
            {
                if (e.Button == MouseButtons.Left)                
                {
                    isDraginner = true;
                }

                Control form1Control;
                form1Control = (Control) sender;
                startPoint = form1Control.PointToScreen(new Point(e.X, e.Y));
                
            }
           OnChartMouseDown(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        /// <summary>
        /// Erases the last frame by drawing it once more, since a reversible frame drawn twice
        /// cancels itself. It then raises ChartMouseDrag once for each child control whose screen
        /// rectangle meets the frame, resets the frame, and raises ChartMouseUp whether or not
        /// IsDrag is set.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_IsDrag)
            {
                isDraginner = false;
                ControlPaint.DrawReversibleFrame(dragRectangle, this.BackColor, FrameStyle.Dashed);
                
                Rectangle controlRectangle;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    controlRectangle = this.Controls[i].RectangleToScreen(
                        this.Controls[i].ClientRectangle);

                    
                    // Example: a drag from (100,100) to (140,130) gives a 40×30 frame; if
                    // pictureBox1's screen rectangle overlaps it, ChartMouseDrag fires with the
                    // release's MouseEventArgs.
                    if (controlRectangle.IntersectsWith(dragRectangle))
                    {
                        OnChartMouseDrag(e);

                    }
                    
                                     
                }

                 dragRectangle = new Rectangle(0, 0, 0, 0);

            }
            OnChartMouseUp(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta) );
        }

        /// <summary>
        /// Each move erases the previous frame, recomputes the frame from startPoint to the cursor
        /// and draws it again, so only one frame is visible at a time.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        { 

            if (_IsDrag)            
            {
                if (isDraginner == true)
                {
                    ControlPaint.DrawReversibleFrame(dragRectangle, this.BackColor, FrameStyle.Dashed);

                       
                    Point endPoint = ((Control) sender).PointToScreen(new Point(e.X, e.Y));
                    
                    // Example: start (200,150) and cursor (170,190) give width -30 and height 40;
                    // the rectangle is stored with those signs unchanged.
                    int width = endPoint.X - startPoint.X;
                    int height = endPoint.Y - startPoint.Y;
                    
                    dragRectangle = new Rectangle(startPoint.X, startPoint.Y, width, height);
                    
                    
                    ControlPaint.DrawReversibleFrame(dragRectangle, this.BackColor, FrameStyle.Dashed);

                }
            }
            OnChartMouseMove(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta) );
        }
        /// <summary>
        /// ChartMouseDrag handlers run before MouseUp resets this, so they still see the final
        /// frame; after the release it reads as an empty rectangle.
        /// </summary>
        public System.Drawing.Rectangle DragRectangle
        {
            get
            {
                return dragRectangle;
            }
        }

        private void pictureBox1_MouseHover(object sender, System.EventArgs e)
        {
            OnChartMouseHover(new System.EventArgs());
            
        }

        private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
        {
            OnChartMouseEnter(new System.EventArgs());
        }

        private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
        {
            OnChartMouseLeave(new System.EventArgs());
        }
        /// <summary>
        /// 마우스 드레그 시 사각 눈금 표시를 사용할 것인지 여부를 설정하고 가져옵니다. 
        /// </summary>
        [Browsable(true), Description("마우스 드레그 시 사각 눈금 표시를 사용할 것인지 여부를 설정하고 가져옵니다. ")]
        public bool IsDrag 
        {
            get { return _IsDrag; }
            set { _IsDrag = value; }
        }
        protected virtual void OnChartMouseDrag(EventArgs e)
        {
            if (ChartMouseDrag != null)
            {
                ChartMouseDrag(this, e);
            }
        }
        /// <summary>
        /// Runs InitChart once the control loads, which is after property values set in the hosting
        /// form's initialization have been applied.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitChart();
        }
        /// <summary>
        /// CPU 플랫폼 타입을 지정합니다. 지정하지 않을 경우 자동으로 설정합니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("CPU 플랫폼 타입을 지정합니다. 지정하지 않을 경우 자동으로 설정합니다."), Browsable(true)]
        public string ProcessorType
        {
            // An empty value lets InitChart choose "32" or "64". Only "64" is tested elsewhere, so
            // any other text selects the registry path without Wow6432Node.
            get { return _systemtype; }
            set { _systemtype = value; }
        }

        /// <summary>
        /// Hidden from the property grid and passed unchanged to the engine on each DrawDefault.
        /// </summary>
        [Browsable(false)]
        public bool IsEmptyanalysis
        {
            get { return _IsEmptyanalysis; }
            set { _IsEmptyanalysis = value; }
        }
       
        [Browsable(true)]
        public string SeriesAreaRate
        {
            get { return _SeriesAreaRate; }
            set { _SeriesAreaRate = value; }
        }
        
        /// <summary>
        /// The assembly full name's second comma-separated part is its "Version=…" entry, so the
        /// text reads like " ElvoLio  Version=a.b.c.d" followed by a second fixed line. If the name
        /// has no comma or anything throws, the result falls back to " ElvoLio ".
        /// </summary>
        public override string ToString()
        {
            try
            {
                if (System.Reflection.Assembly.GetExecutingAssembly().FullName.Length > 0 && System.Reflection.Assembly.GetExecutingAssembly().FullName.IndexOf(",") > -1)
                {
                    return " ElvoLio " + System.Reflection.Assembly.GetExecutingAssembly().FullName.Split(',')[1] + " \r\n(since 2009.09) ";
                }
            }
            catch
            { }
            return " ElvoLio ";
        }
        /// <summary>
        /// Holds one real-time entry per series for the multi-value calls, or per series list for
        /// the single-value calls. It must already contain enough entries for the indexes used,
        /// because nothing here adds to it.
        /// </summary>
        private DrarevexRealTimeAttributeCollection _RealTimeList;
        [Browsable(false)]
        public DrarevexRealTimeAttributeCollection RealTimeList
        {
            get { return _RealTimeList; }
            set { _RealTimeList = value; }
        }
        /// <summary>
        /// Overwritten with the control's Name by each DrawChart, so a value set here does not last
        /// past the next draw.
        /// </summary>
        [Browsable(false)]
        public string ChartID
        {
            get { return _ChartID; }
            set { _ChartID = value; }
        }
        
        /// <summary>
        /// Resolves the platform string, attaches the context menu if it is enabled, matches the
        /// legend menu checks to LegendBox, copies the control's cursor to pictureBox1 and redraws
        /// the design-time sample.
        /// </summary>
        private void InitChart()
        {
            if (string.IsNullOrEmpty(_systemtype))
            { 
                // A pointer size of 8 means a 64-bit process, and PROCESSOR_ARCHITEW6432 is set
                // for a 32-bit process on 64-bit Windows. Both cases count as "64".
                if (8 == IntPtr.Size
                || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
                    _systemtype = "64";
                else
                    _systemtype = "32";
            }
            
            if (IsUseContextMenu)
                this.AddContextMenu();
            if (this.LegendBox.Visible)
            {
                this.legendViewToolStripMenuItem.Checked = true;
            }
            else
            {
                this.legendViewToolStripMenuItem.Checked = false;
            }
            // Only these four locations set the checks; any other LegendLocation value leaves all
            // four items unchecked, as they were created.
            switch (this.LegendBox.Location)
            {
                case LegendLocation.Default:
                    defaultToolStripMenuItem1.Checked = true;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = false;
                    break;
                case LegendLocation.Top:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = true;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = false;
                    break;
                case LegendLocation.Bottom:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = true;
                    leftToolStripMenuItem.Checked = false;
                    break;
                case LegendLocation.Left:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = true;
                    break;
            }
            pictureBox1.Cursor = this.Cursor;


            DrawSampleChart();

        }
        /// <summary>
        /// Casts each ContextMenuType value to an index into contextMenuStrip1.Items, so the enum's
        /// integer values must be 0-based positions matching the order the items were added. It
        /// raises ChartContextMenuCreated for each one. User-menu entries start with Cancel set and
        /// stay hidden unless a handler clears it; other entries show unless a handler sets Cancel.
        /// </summary>
        private void AddContextMenu()
        {

            ContextMenuTypes=new ContextMenuType[Enum.GetValues(typeof(ContextMenuType)).Length];
            int CancelItemCount = 0;
            ContextMenuEventArgs e;
            foreach (ContextMenuType type in Enum.GetValues(typeof(ContextMenuType)))
            {
                e = new ContextMenuEventArgs(type, contextMenuStrip1.Items[(int)type]);
                // Matched by enum name without regard to case, so every value whose name contains
                // "usermenu" counts as a user item.
                if (type.ToString().ToLower().IndexOf("usermenu") > -1)
                 {
                     e.Cancel =true;
                 }
                OnChartContextMenuAdded(e);
                if (type.ToString().ToLower().IndexOf("usermenu") > -1)
                {

                    // Only user items take a handler's Name and Image; setting those for built-in
                    // items has no effect here.
                    if (!string.IsNullOrEmpty(e.Name))
                        contextMenuStrip1.Items[(int)type].Text = e.Name;
                    if (e.Image != null)
                        contextMenuStrip1.Items[(int)type].Image=(System.Drawing.Image)e.Image;
                    
                }
                // Visibility is set both ways, which overrides the Visible=false that
                // InitializeComponent gives UserMenu1 to UserMenu5.
                if (e.Cancel)
                {
                    contextMenuStrip1.Items[(int)type].Visible = false;
                    CancelItemCount++;
                }
                else
                    contextMenuStrip1.Items[(int)type].Visible = true;
                
                
            }
            // Attached to pictureBox1, which covers the whole control and so receives the right
            // clicks.
            pictureBox1.ContextMenuStrip = contextMenuStrip1;
        }
        /// <summary>
        /// Design-time only: draws a stacked 3D column chart of five series with four random points
        /// each, so the designer shows a chart. At run time it does nothing, and any exception is
        /// swallowed, which leaves the previous image in place.
        /// </summary>
        public void DrawSampleChart()
        {
            if (this.DesignMode)
            {
                try
                {
                    SeriesListDictionary SeriesListDictionary = new SeriesListDictionary();
                    SeriesList SeriesList = new SeriesList();
                    SeriesList.ChartType = ChartType.StackedColumn;

                    SeriesList.IsShow3D = true;
                    SeriesList.Transparency = 55;
                    SeriesList.AxisFactor.ThreeDstepDepth =10f;
                    Random rnd = new Random();
                    for (int i = 0; i < 5; i++)
                    {
                        Series Series = new Series();
                        Series.Name = "Series" + i.ToString();
                        for (int j = 0; j < 4; j++)
                        {
                            SeriesItem item = new SeriesItem();
                            item.Name = j.ToString();
                            // Next(90) yields integers from 0 through 89.
                            item.YValue = rnd.Next(90);
                            
                            Series.items.Add(item);
                        }
                        
                        SeriesList.SeriesCollection.Add(Series);
                    }
                    SeriesListDictionary.Add(SeriesList);

                    // The engine is disposed when the using block ends, right after its image is
                    // placed in the PictureBox.
                    using (ElvoLio ElvoLio = new ElvoLio(pictureBox1.Width, pictureBox1.Height))
                    {
                        // Uses the control's design objects, so edits made in the property grid
                        // show up in the sample.
                        if (Titles != null) ElvoLio.Titles = Titles;
                        if (this.LegendBox != null) ElvoLio.LegendBox = this.LegendBox;
                        if (this.Logo != null) ElvoLio.Logo = this.Logo;
                        if (Designer != null) ElvoLio.Designer = Designer;
                        ElvoLio.DesignType = this.DesignType;
                        ElvoLio.Direction = Direction;
                        ElvoLio.PaletteType = this.PaletteType;
                        // Set to true directly, so the sample skips the license check that
                        // DrawChart performs.
                        ElvoLio.IsAuthentications = true;

                        ElvoLio.DrawChart(SeriesListDictionary);

                        pictureBox1.BackgroundImage = ElvoLio.ChartImage;
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Matches the control's size to pictureBox1, creates an engine of that size and hands it
        /// every design object, the series dictionary and the scalar settings. It draws nothing:
        /// DrawChart calls it first and then draws, while the constructor and the resize handler
        /// call it alone.
        /// </summary>
        public void DrawDefault()
        {
            this.Width = pictureBox1.Width;
            this.Height = pictureBox1.Height;
            this.Drarevex = new ElvoLio(this.Width, this.Height);
            this.Drarevex.Designer = Designer;
            this.Drarevex.DesignType = DesignType;
            this.Drarevex.Direction = Direction;
            this.Drarevex.LegendBox = this.LegendBox;
            this.Drarevex.Logo = this.Logo;
            this.Drarevex.Titles = Titles;
            this.Drarevex.SeriesAreaRate = SeriesAreaRate;
            this.Drarevex.IsEmptyanalysis = IsEmptyanalysis;
            this.Drarevex.SeriesListDictionary = this.SeriesListDictionary;
            this.Drarevex.PaletteType = this.PaletteType;
        }

        /// <summary>
        /// Converts the table with DrarevexEngine and DataSourceType.Default, then replaces the whole
        /// series dictionary with the result.
        /// </summary>
        public void DrawChart(System.Data.DataTable ChartSource, string nameColumn, params string[] valueColumns)
        {
            DrarevexEngine so = new DrarevexEngine();
            so.DataType = DataSourceType.Default;
            this.DrawChart(so.GetSeriesList(ChartSource, nameColumn, valueColumns));
        }

        /// <summary>
        /// Stores the caller's dictionary reference, so later menu changes act on that same object.
        /// </summary>
        public void DrawChart(SeriesListDictionary SeriesListDictionary)
        {
            this.SeriesListDictionary = SeriesListDictionary;
            DrawChart();
        }

        /// <summary>
        /// Keeps the existing dictionary object but empties it, so the chart shows only this one
        /// list; a null dictionary is replaced first.
        /// </summary>
        public void DrawChart(SeriesList SeriesList)
        {
            if (SeriesListDictionary == null)
            { 
                SeriesListDictionary = new SeriesListDictionary();
            }
            else
            { 
                if (SeriesListDictionary.Count > 0)
                {
                    SeriesListDictionary.Clear();
                }
            }
            SeriesListDictionary.Add(SeriesList);
            DrawChart();
        }

        /// <summary>
        /// Rebuilds the engine, sets its license flags and draws. The finally block puts the result
        /// into pictureBox1 and ChartImage, refreshes, and then disposes the engine. Trial draws
        /// with a trial title; Goood draws normally only if CheckRegistry also passes; any other
        /// result sets AuthenErrorMessage with IsAuthentications false. An exception anywhere leads
        /// to a fourth message.
        /// </summary>
        public void DrawChart()
        {
            try
            {
                DrawDefault();
                LicenseTypes LicenseTypes = ControlDevelperLIC();
                if (LicenseTypes == LicenseTypes.Trial)
                {
                    this.Drarevex.IsAuthentications = false;
                    this.Drarevex.IsTrial = true;
                    // In trial mode the engine's title label text is replaced by a fixed trial
                    // caption.
                    this.Drarevex.Titles.Label.Text = "Drarevex Chart 4.3 Trial";
                }
                else
                {
                    this.Drarevex.IsTrial = false;
                    
                    // A matching license file still needs the registry value check to pass before
                    // the chart counts as authenticated.
                    if (LicenseTypes == LicenseTypes.Goood)
                    {
                        if (CheckRegistry())
                        { 
                            this.Drarevex.IsAuthentications = true;
                        }
                        else
                        {
                            this.Drarevex.IsAuthentications = false;
                            this.Drarevex.AuthenErrorMessage = "2. Installation error (or Assign Registry Writable Permission to Current User)";
                        }
                    }
                    else
                    {
                        this.Drarevex.IsAuthentications = false;
                        this.Drarevex.AuthenErrorMessage = "1. Developer License not found or is already in use (or Please Reinstall Elvolio and Backup .HPO license File) : " + _InnerMessage;
                    }
                }
                // Refreshed from Name on every draw, which overwrites any value set through the
                // ChartID property.
                ChartID = this.Name;
                
                this.Drarevex.ChartID = ChartID;
                
                this.Drarevex.DrawChart();
            }
            catch (Exception ex)
            {
                // If this second draw throws too, the exception leaves the method, but only after
                // the finally block has published the engine's image.
                this.Drarevex.IsAuthentications = false;
                this.Drarevex.AuthenErrorMessage = "4. Exception: " + ex.Message;
                // A trial draw goes on past the message, so it would throw again: this draw
                // stops at the message, as the other errors do.
                this.Drarevex.IsTrial = false;
                ChartID = this.Name;
                this.Drarevex.ChartID = ChartID;
                
                this.Drarevex.DrawChart();
            }
            finally
            {
                // Runs on both the normal and the error path, so the PictureBox and ChartImage get
                // the engine's image after an error draw as well.
                pictureBox1.BackgroundImage = this.Drarevex.ChartImage;
                ChartImage = this.Drarevex.ChartImage;
                Refresh();
                // The engine is disposed once its image has been taken; the next draw builds a new
                // one through DrawDefault.
                this.Drarevex.Dispose();
            }
        }
        /// <summary>
        /// Reads a folder path from the keypathf4 value under a machine-wide registry subkey and
        /// looks there for license4.hpo. A missing file gives Trial. A file whose first hpo4ky3
        /// element text equals the value computed by the enctLichpo object gives Goood, and a
        /// mismatch gives Error. Both failures append a note to _InnerMessage. A missing key or
        /// value throws here and is handled by DrawChart's catch.
        /// </summary>
        private LicenseTypes ControlDevelperLIC()
        {

            RegistryKey pRegKey = Microsoft.Win32.Registry.LocalMachine;
            // Opened for writing, which needs write permission on the key; without it OpenSubKey
            // throws, and DrawChart reports an exception.
            RegistryKey pSubKey = pRegKey.OpenSubKey("SOFTWARE\\elvolio4", true);
            // For "64" the key under Wow6432Node is opened instead and replaces the first result.
            if (_systemtype == "64")
            {
                pSubKey = pRegKey.OpenSubKey("SOFTWARE\\Wow6432Node\\elvolio4", true);
            }
            string f4 = pSubKey.GetValue("keypathf4").ToString();
            string f4path = "license4.hpo";
            System.IO.FileInfo f4info4 = new FileInfo(Path.Combine(f4, f4path));
            if (f4info4.Exists)
            {
                System.Xml.XmlDocument o = new System.Xml.XmlDocument();
                // With a null XmlResolver, loading does not fetch external DTDs or entities that
                // the file references.
                o.XmlResolver = null;
                o.Load(f4info4.FullName);
                XmlNodeList customer1 = o.GetElementsByTagName("hpo4ky1");
                XmlNodeList customer2 = o.GetElementsByTagName("hpo4ky2");
                XmlNodeList customer3 = o.GetElementsByTagName("hpo4ky3");
                XmlNodeList customer4 = o.GetElementsByTagName("hpo4ky4");
                 lichpoprjt.enctLichpo encrypt = new lichpoprjt.enctLichpo();
                // Only the first hpo4ky3 element is compared; a file without one throws when its
                // InnerText is read.
                if (customer3[0].InnerText == encrypt.GetEncryptString(encrypt.GetMacAddress()))
                {
                    return LicenseTypes.Goood;
                }
                else
                {
                    _InnerMessage = _InnerMessage + "맥어드레스 불일치" + customer3[0].InnerText + " vs " + encrypt.GetEncryptString(encrypt.GetMacAddress());
                    return LicenseTypes.Error;
                }
            }
            else
            {
                _InnerMessage = _InnerMessage + "라이선스 파일 없음 :" + f4info4.FullName ;
                return LicenseTypes.Trial;
            }
        }
        /// <summary>
        /// Returns true only when the tp4 value under a second machine-wide subkey (the Wow6432Node
        /// variant for "64") equals a fixed string. A missing key, a missing value or a permission
        /// error is caught and returns false, which DrawChart reports as an installation error.
        /// </summary>
        private bool CheckRegistry()
        {
            try
            {
                RegistryKey pRegKey = Microsoft.Win32.Registry.LocalMachine;
                RegistryKey pSubKey = pRegKey.OpenSubKey("SOFTWARE\\elvolio43", true);
                if (_systemtype == "64")
                    pSubKey = pRegKey.OpenSubKey("SOFTWARE\\Wow6432Node\\elvolio43", true);
                string tp4 = pSubKey.GetValue("tp4").ToString();
                if (tp4 == "507275020")
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every real-time entry with a new DrarevexRealTimeAttribute, so each entry's
        /// buffers and RealTimeMaxDataCount return to that type's defaults; the next real-time call
        /// must set the count again.
        /// </summary>
        public void ResetRealTimeData()
        {
            for (int i = 0; i < _RealTimeList.Count; i++)
            {
                _RealTimeList[i] = new DrarevexRealTimeAttribute();
            }
        }
        /// <summary>
        /// Single-value path for list 0: the index picks the series inside list 0, while the buffer
        /// comes from real-time entry 0.
        /// </summary>
        internal void DrawRealTimeChart2(double data, int index)
        {
            DrawRealTimeChart(data, 0, index);
        }
        internal void DrawRealTimeChart2(SeriesItem data, int index)
        {
            DrawRealTimeChart(data, 0, index);
        }
        /// <summary>
        /// Sets the window size on entry 0 and pushes one value into series 0 of list 0, which must
        /// already contain that series.
        /// </summary>
        public void DrawRealTimeChart(double data, int maxDataCount)
        {
            _RealTimeList[0].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart2(data, 0);
        }
        public void DrawRealTimeChart(SeriesItem data, int maxDataCount)
        {
            _RealTimeList[0].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart2(data, 0);
        }
        /// <summary>
        /// Pushes one value per series: data[k] goes to series k of list 0 through real-time entry
        /// k, after each entry's window size is set. Example: maxDataCount 3 with data {5, 7}
        /// updates series 0 and 1, each showing its last three values.
        /// </summary>
        public void DrawRealTimeChart(int maxDataCount, params double[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                _RealTimeList[i].RealTimeMaxDataCount = maxDataCount;
            }
            DrawRealTimeChart2(0, data);
        }
        public void DrawRealTimeChart(int maxDataCount, params SeriesItem[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
               _RealTimeList[i].RealTimeMaxDataCount = maxDataCount;
            }
            DrawRealTimeChart2(0, data);
        }
        /// <summary>
        /// Here the real-time entry is chosen by the list index, not by the series index.
        /// </summary>
        internal void DrawRealTimeChart(double data, int maxDataCount, int SeriesListIndex, int SeriesIndex)
        {
            _RealTimeList[SeriesListIndex].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data, SeriesListIndex, SeriesIndex);
        }
        internal void DrawRealTimeChart(SeriesItem data, int maxDataCount, int SeriesListIndex, int SeriesIndex)
        {
            _RealTimeList[SeriesListIndex].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data, SeriesListIndex, SeriesIndex);
        }
        /// <summary>
        /// Keeps a sliding window: the buffer shifts left by one, the new value goes into the last
        /// slot, and the series' items are rebuilt from the whole buffer before a full DrawChart.
        /// Example: with count 3, buffer [2, 4, 6] and new value 8 give [4, 6, 8]; a fresh buffer
        /// shows leading zeros, as in [0, 0, 8].
        /// </summary>
        internal void DrawRealTimeChart(double data, int SeriesListIndex, int SeriesIndex)
        {
            float newData;
            // The value passes through float and keeps only float precision; 0.1, for example,
            // comes back as 0.10000000149011612.
            newData = (float)data;
            // The buffer is created only when it is missing or empty, so its length stays at the
            // count that was in force on that first call.
            if (_RealTimeList[SeriesListIndex].DataArray == null || _RealTimeList[SeriesListIndex].DataArray.Length < 1)
            {
                _RealTimeList[SeriesListIndex].DataArray = new double[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount];
            }
            for (int i = 1; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                _RealTimeList[SeriesListIndex].DataArray.SetValue(_RealTimeList[SeriesListIndex].DataArray[i], i - 1);
            }
            // The last slot is RealTimeMaxDataCount - 1, so a count of 0 makes this index -1 and
            // throws.
            _RealTimeList[SeriesListIndex].DataArray[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount - 1] = newData;
            // Items are cleared and added again on each call, so the series shows exactly
            // RealTimeMaxDataCount points.
            this.SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Clear();
            for (int i = 0; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                this.SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Add(new SeriesItem((double)(float)_RealTimeList[SeriesListIndex].DataArray[i]));
            }
            DrawChart();
        }
        /// <summary>
        /// Same sliding window as the numeric version, but the slots hold SeriesItem values. A
        /// fresh buffer is filled with new empty SeriesItems, which show until real data pushes
        /// them out.
        /// </summary>
        internal void DrawRealTimeChart(SeriesItem data, int SeriesListIndex, int SeriesIndex)
        {
            SeriesItem newData;
            newData = data;
            if (_RealTimeList[SeriesListIndex].SeriesItemArray == null || _RealTimeList[SeriesListIndex].SeriesItemArray.Length < 1)
            {
                _RealTimeList[SeriesListIndex].SeriesItemArray = new SeriesItem[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount];
                for (int i = 0; i < _RealTimeList[SeriesListIndex].SeriesItemArray.Length; i++)
                {
                    _RealTimeList[SeriesListIndex].SeriesItemArray[i] = new SeriesItem();
                }
            }
            for (int i = 1; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                _RealTimeList[SeriesListIndex].SeriesItemArray.SetValue(_RealTimeList[SeriesListIndex].SeriesItemArray[i], i - 1);
            }
            _RealTimeList[SeriesListIndex].SeriesItemArray[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount - 1] = newData;
            this.SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Clear();
            for (int i = 0; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                this.SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Add(_RealTimeList[SeriesListIndex].SeriesItemArray[i]);
            }
            DrawChart();
        }
        /// <summary>
        /// Multi-series numeric path: for each k, real-time entry k feeds series k of the chosen
        /// list, and the chart is drawn once after all series are updated.
        /// </summary>
        internal void DrawRealTimeChart2(int SeriesListIndex, double[] data)
        {
            for (int k = 0; k < data.Length; k++)
            {
                if (_RealTimeList[k].DataArray == null || _RealTimeList[k].DataArray.Length < 1)
                {
                    _RealTimeList[k].DataArray = new double[_RealTimeList[k].RealTimeMaxDataCount];
                }
                for (int i = 1; i < _RealTimeList[k].RealTimeMaxDataCount; i++)
                {
                    _RealTimeList[k].DataArray.SetValue(_RealTimeList[k].DataArray[i], i - 1);
                }
                _RealTimeList[k].DataArray[_RealTimeList[k].RealTimeMaxDataCount - 1] = data[k];
                this.SeriesListDictionary[SeriesListIndex].SeriesCollection[k].items.Clear();
                for (int i = 0; i < _RealTimeList[k].RealTimeMaxDataCount; i++)
                {
                    this.SeriesListDictionary[SeriesListIndex].SeriesCollection[k].items.Add(new SeriesItem((double)(float)_RealTimeList[k].DataArray[i]));
                }
            }
            DrawChart();
        }
        /// <summary>
        /// SeriesItem form of the multi-series path: each series k takes data[k] into the window of
        /// real-time entry k, with one draw at the end.
        /// </summary>
        internal void DrawRealTimeChart2(int SeriesListIndex, SeriesItem[] data)
        {
            for (int k = 0; k < data.Length; k++)
            {
                if (_RealTimeList[k].SeriesItemArray == null || _RealTimeList[k].SeriesItemArray.Length < 1)
                {
                    _RealTimeList[k].SeriesItemArray = new SeriesItem[_RealTimeList[k].RealTimeMaxDataCount];
                    for (int i = 0; i < _RealTimeList[k].SeriesItemArray.Length; i++)
                    {
                        _RealTimeList[k].SeriesItemArray[i] = new SeriesItem();
                    }
                }
                for (int i = 1; i < _RealTimeList[k].RealTimeMaxDataCount; i++)
                {
                    _RealTimeList[k].SeriesItemArray.SetValue(_RealTimeList[k].SeriesItemArray[i], i - 1);
                }
                _RealTimeList[k].SeriesItemArray[_RealTimeList[k].RealTimeMaxDataCount - 1] = data[k];
                this.SeriesListDictionary[SeriesListIndex].SeriesCollection[k].items.Clear();
                for (int i = 0; i < _RealTimeList[k].RealTimeMaxDataCount; i++)
                {
                    this.SeriesListDictionary[SeriesListIndex].SeriesCollection[k].items.Add(_RealTimeList[k].SeriesItemArray[i]);
                }
            }
            DrawChart();
        }

        /// <summary>
        /// Set only by SaveImage.
        /// </summary>
        [Category("ElvoLio Design"), Description("차트 이미지 파일 이름을 가져옵니다."), Browsable(false)]
        public string ChartFileName
        {
            get { return _ChartFileName; }
        }

        /// <summary>
        /// 콘텍스트 메뉴 사용 여부를 설정하고 가져옵니다.
        /// </summary>
        [Browsable(true), Category("ElvoLio Design"), Description("콘텍스트 메뉴 사용 여부를 설정하고 가져옵니다.")]
        public bool IsUseContextMenu
        {
            get { return _IsUseContextMenu; }
            set { _IsUseContextMenu = value; }
        }

        /// <summary>
        /// Holds the last SaveImage call's error (null when it saved), because that method reports
        /// errors here instead of throwing.
        /// </summary>
        [Category("ElvoLio Design"), Description("히포차트에서 발생하는 각종 메세지를 가져옵니다."), Browsable(false)]
        public string Message
        {
            get { return _Message; }
        }

        /// <summary>
        /// DrawChart sets this after each draw. SaveImage and printing read pictureBox1's
        /// background image instead, and a value set here by callers is replaced at the next draw.
        /// </summary>
        [Category("ElvoLio Design"), Description("차트 이미지를 설정하고 가져옵니다."), Browsable(false)]
        public System.Drawing.Bitmap ChartImage
        {
            get { return _ChartImage; }
            set { _ChartImage = value; }
        }

        [Category("ElvoLio Design"), Description("차트 그래픽를 설정하고 가져옵니다."), Browsable(false)]
        public System.Drawing.Graphics ChartGraphic
        {
            get { return _ChartGraphic; }
            set { _ChartGraphic = value; }
        }
        
        /// <summary>
        /// Saves the PictureBox's current background image, which in design mode may be the sample
        /// chart, to the given path and format. Errors such as a bad path are caught and stored in
        /// Message instead of being thrown.
        /// </summary>
        public void SaveImage(string ImageName, System.Drawing.Imaging.ImageFormat format)
        {
            _Message = null;
            try
            {
                _ChartFileName = ImageName;
                System.Drawing.Bitmap img = (Bitmap)pictureBox1.BackgroundImage;
                img.Save(_ChartFileName, format);
             }
            catch (System.Exception ex)
            {
                _Message = ex.Message;
            }
        }

        /// <summary>
        /// Reads ChartImage, which only DrawChart assigns; before the first DrawChart it is null.
        /// </summary>
        public void CopyToClipboard()
        {
            Clipboard.SetImage(ChartImage);
        }

        /// <summary>
        /// Applies one chart type to everything: every Series' own ChartType is first cleared to
        /// None in every list, then each SeriesList gets the new type, and the chart is redrawn.
        /// </summary>
        public void ChangeChartTypes(ChartType type)
        {

            // Walks the dictionary with a non-generic enumerator bounded by Count; the MoveNext
            // check stops early if fewer entries come back.
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    IEnumerator genSubSeries = (System.Collections.IEnumerator)SeriesList.SeriesCollection.GetEnumerator();
                    for (int j = 0; j < SeriesList.SeriesCollection.Count; j++)
                    {
                        if (genSubSeries.MoveNext())
                        {
                            Series Series = (Series)genSubSeries.Current;
                            Series.ChartType = ChartType.None;
                        }
                    }
                }
            }
            // Reset rewinds the same enumerator for the second pass; without it MoveNext would
            // return false and no list would get the new type.
            gene.Reset();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    SeriesList.ChartType = type;
                }
            }
            DrawChart();
        }
        
        /// <summary>
        /// Flips IsBackGridColor on each list separately, so lists that started with different
        /// settings keep them different.
        /// </summary>
        private void isbackgridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    if (!SeriesList.GraphArea.Grid.IsBackGridColor)
                        SeriesList.GraphArea.Grid.IsBackGridColor = true;
                    else
                        SeriesList.GraphArea.Grid.IsBackGridColor = false;

                }
            }
            DrawChart();
        }
        /// <summary>
        /// Toggles legend visibility and keeps the menu check in step with LegendBox.Visible.
        /// </summary>
        private void legendViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.LegendBox.Visible)
            {
                this.LegendBox.Visible = false;
                this.legendViewToolStripMenuItem.Checked = false;
            }
            else
            {
                this.LegendBox.Visible = true;
                this.legendViewToolStripMenuItem.Checked = true;
            }
            DrawChart();
        }

        /// <summary>
        /// Each of the four legend-location handlers checks only its own item, sets
        /// LegendBox.Location and redraws.
        /// </summary>
        private void defaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = true;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = false;
            this.LegendBox.Location = LegendLocation.Default;
            DrawChart();
        }

        private void topToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = true;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = false;
            this.LegendBox.Location = LegendLocation.Top;
            DrawChart();
        }

        private void bottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = true;
            leftToolStripMenuItem.Checked = false;
            this.LegendBox.Location = LegendLocation.Bottom;
            DrawChart();
        }

        private void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = true;
            this.LegendBox.Location = LegendLocation.Left;
            DrawChart();
        }
        [Category("ElvoLio Design"), Description("차트 디자인 타입를 설정하고 가져옵니다."), Browsable(true)]
        public ChartDesignType DesignType
        {
            get { return _designType; }
            // Redraws the sample (which happens in design mode only) before raising
            // ChartDesignTypeChanged; a change made at run time shows at the next DrawChart.
            set { _designType = value; DrawSampleChart(); OnChartDesignTypeChanged(new System.EventArgs()); }

        }
        [Category("ElvoLio Design"), Description("그래프 영역의 방향를 설정하고 가져옵니다."), Browsable(true)]
        public GraphAreaLocation Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }
        [Category("ElvoLio Design"), Description("팔레트 종류를 설정하고 가져옵니다."), Browsable(true)]
        public PaletteType PaletteType
        {
            get { return _PaletteType; }
            set { _PaletteType = value; DrawSampleChart(); }
        }
        [Browsable(false)]
        public float Width2
        {
            get { return _width; }
            set { _width = value; }
        }
        [Browsable(false)]
        public float Height2
        {
            get { return _height; }
            set { _height = value; }
        }
        /// <summary>
        /// Uses new to hide Control.Left with a float property; code that holds this control as a
        /// Control still reads and moves its real position.
        /// </summary>
        [Browsable(false)]
        public new float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        [Browsable(false)]
        public new float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        /// <summary>
        /// Flips IsShow3D on each list separately; the menu item for it starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void is3dToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    if (!SeriesList.IsShow3D)
                        SeriesList.IsShow3D = true;
                    else
                        SeriesList.IsShow3D = false;
                }
            }
            DrawChart();
        }

        /// <summary>
        /// Same as CopyToClipboard, plus a confirmation message box.
        /// </summary>
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(ChartImage);
            System.Windows.Forms.MessageBox.Show("차트 이미지를 클립보드에 복사했습니다.");
        }

        /// <summary>
        /// The new state comes from the menu check, not from the data, and every item of every
        /// series gets it, so per-item settings that differed become the same.
        /// </summary>
        private void isfigureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            bool isChecked = (!isfigureToolStripMenuItem.Checked);
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        foreach (SeriesItem SeriesItem in Series.items)
                        {
                            SeriesItem.IsShowFigureText = isChecked;
                        }
                    }
                }
            }

            isfigureToolStripMenuItem.Checked = isChecked;
            DrawChart();
        }

        /// <summary>
        /// Sets IsShowStackedSumFigures on every list to the flipped state of the menu check.
        /// </summary>
        private void sumviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            bool isChecked = (!sumviewToolStripMenuItem.Checked);
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    SeriesList.IsShowStackedSumFigures = isChecked;

                }
            }
            sumviewToolStripMenuItem.Checked = isChecked;
            DrawChart();
        }

        /// <summary>
        /// Clicking the active format turns it off, back to Icon_Name with all three items
        /// unchecked; from any other state it selects Value_Icon_Name with only this item checked.
        /// The percent and value-plus-percent handlers work the same way for their formats.
        /// </summary>
        private void valueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                this.LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = true;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                this.LegendBox.LegendFormat = LegendFormat.Value_Icon_Name;
            }
            DrawChart();
        }

        private void percentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                this.LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = true;
                valuepercentToolStripMenuItem.Checked = false;
                this.LegendBox.LegendFormat = LegendFormat.Percent_Icon_Name;
            }
            DrawChart();
        }

        private void valuepercentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                this.LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = true;
                this.LegendBox.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            }
            DrawChart();
        }

        /// <summary>
        /// Each of the five figure-location handlers sets FigureTextLocation on every series of
        /// every list, checks only its own item and redraws; their parent menu starts hidden.
        /// </summary>
        private void defaultToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        Series.FigureTextLocation = FigureTextLocation.Default;
                    }

                }
            }
            defaultToolStripMenuItem2.Checked = true;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;
            DrawChart();
        }

        private void bottomToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        Series.FigureTextLocation = FigureTextLocation.Bottom;
                    }

                }
            }
            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = true;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;
            DrawChart();
        }

        private void topToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        Series.FigureTextLocation = FigureTextLocation.Top;
                    }

                }
            }
            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = true;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;
            DrawChart();
        }

        private void leftToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        Series.FigureTextLocation = FigureTextLocation.Left;
                    }

                }
            }
            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = true;
            rightToolStripMenuItem.Checked = false;
            DrawChart();
        }

        private void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;

                    foreach (Series Series in SeriesList.SeriesCollection)
                    {
                        Series.FigureTextLocation = FigureTextLocation.Right;
                    }

                }
            }
            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = true;
            DrawChart();
        }

        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
        /// <summary>
        /// An attached ChartPrinting handler replaces the built-in printing entirely. Otherwise a
        /// print dialog is shown and, on OK, doc_PrintPage prints one page. Print errors appear in
        /// a message box instead of being thrown.
        /// </summary>
        public void Print(EventArgs e)
        {
            if (ChartPrinting != null)
            {
                ChartPrinting(this, e);
            }
            else
            {
                try
                {
                    PrintDocument pDoc = new PrintDocument();
                    // Each call makes a new PrintDocument, so the handler is attached once per
                    // document.
                    pDoc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                    printDialog1.Document = pDoc;
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        pDoc.Print();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Print error");
                }
            }
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Print(e);
        }
        /// <summary>
        /// Draws the PictureBox's background image with its top-left corner at (10,10) on the page.
        /// HasMorePages stays false, so the output is a single page.
        /// </summary>
        public void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Bitmap img = (Bitmap)pictureBox1.BackgroundImage;
            e.Graphics.DrawImage(img, 10, 10);
        }

        
       
        [Category("ElvoLio Event")]
        [Description("차트 컨텍스트 메뉴의 도구/인쇄 기능을 클릭할때 발생합니다. ")]
        [Browsable(true)]
        public event System.EventHandler ChartPrinting;
        [Category("ElvoLio Event"), Description("차트에 마우스를 드래그 할때 발생합니다.  ")]
        [Browsable(true)]
        public event System.EventHandler ChartMouseDrag;
        
        /// <summary>
        /// Each chart-type handler applies one ChartType through ChangeChartTypes, which clears the
        /// per-series types and redraws.
        /// </summary>
        private void lineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Line);
        }

        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Column);
        }

        private void circularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Circular);
        }

        private void pieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Pie);
        }

        private void pylamidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Pylamid);
        }
        private void stepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Stepline);
        }

        private void scatterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Scatter);
        }

        private void coneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Cone);
        }

        private void splineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Spline);
        }

        private void ganttToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Bar);
        }

        private void pylamidColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.PylamidColumn);
        }

        /// <summary>
        /// Each grid handler sets GridDirection on every list, checks only its own one of the four
        /// items and redraws.
        /// </summary>
        private void bothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    SeriesList.GraphArea.Grid.GridDirection = GridDirection.Both;
                }
            }
            bothToolStripMenuItem.Checked = true;
            verticalToolStripMenuItem.Checked = false;
            horizonToolStripMenuItem.Checked = false;
            noneToolStripMenuItem1.Checked = false;
            DrawChart();
        }

        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    SeriesList.GraphArea.Grid.GridDirection = GridDirection.Vertical;
                }
            }
            bothToolStripMenuItem.Checked = false;
            verticalToolStripMenuItem.Checked = true;
            horizonToolStripMenuItem.Checked = false;
            noneToolStripMenuItem1.Checked = false;
            DrawChart();
        }

        private void horizonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    SeriesList.GraphArea.Grid.GridDirection = GridDirection.Horizontal;
                }
            }
            bothToolStripMenuItem.Checked = false;
            verticalToolStripMenuItem.Checked = false;
            horizonToolStripMenuItem.Checked = true;
            noneToolStripMenuItem1.Checked = false;
            DrawChart();
        }

        private void noneToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Collections.IEnumerator gene = (System.Collections.IEnumerator)this.SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (gene.MoveNext())
                {
                    SeriesList SeriesList = (SeriesList)gene.Current;
                    SeriesList.GraphArea.Grid.GridDirection = GridDirection.None;
                }
            }
            bothToolStripMenuItem.Checked = false;
            verticalToolStripMenuItem.Checked = false;
            horizonToolStripMenuItem.Checked = false;
            noneToolStripMenuItem1.Checked = true;
            DrawChart();
        }

        /// <summary>
        /// Replaces every design object and the series dictionary with new defaults, then redraws.
        /// The real-time buffers and scalar settings such as DesignType, Direction and PaletteType
        /// keep their values.
        /// </summary>
        public void ResetAll()
        {
            this.Designer = new ChartDesigner();
            this.Titles = new Title();
            this.LegendBox = new LegendBox();
            this.Logo = new Logo();
            this._Layout = new Layout();
            this.SeriesListDictionary = new SeriesListDictionary();
            DrawChart();
        }

        /// <summary>
        /// Clears the real-time buffers and the items of every series while keeping the lists,
        /// series and their styling, then redraws an empty chart.
        /// </summary>
        public void ResetData()
        {
            ResetRealTimeData();
            if (this.SeriesListDictionary != null && this.SeriesListDictionary.Count > 0)
            {
                foreach (SeriesList SeriesList in this.SeriesListDictionary)
                {
                    if (SeriesList != null && SeriesList.SeriesCollection.Count > 0)
                    {
                        foreach (Series Series in SeriesList.SeriesCollection)
                        {
                            if (SeriesList != null && Series.items.Count > 0)
                            {
                                Series.items.Clear();
                            }
                        }
                    }
                }
            }
            DrawChart();
        }
        /// <summary>
        /// 히포차트 전체 사각형를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("히포차트 전체 사각형를 설정하고 가져옵니다."), Browsable(false)]
        public System.Drawing.RectangleF ChartRectangle
        {
            get { return _ChartRectangle; }
            set { _ChartRectangle = value; }
        }
        [Category("ElvoLio Design"), Description("히포차트 디자인을 위한 기반 레이아웃 클래스를 설정하고 가져옵니다.")]
        [Browsable(false)]
        public Layout Layout
        {
            get { return _Layout; }
            set { _Layout = value; }
        }
        /// <summary>
        /// 차트 디자이너를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("차트 디자이너를 설정하고 가져옵니다."), Editor(typeof(PropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public ChartDesigner Designer
        {
            get { return _Designer; }
            set { _Designer = value; }
        }
        /// <summary>
        /// 차트 타이틀를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("차트 타이틀를 설정하고 가져옵니다."), Editor(typeof(PropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public Title Titles
        {
            get { return _titles; }
            set { _titles = value; }
        }
        /// <summary>
        /// 범례를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("범례를 설정하고 가져옵니다."), Editor(typeof(PropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public LegendBox LegendBox
        {
            get { return _legendBox; }
            set { _legendBox = value; }
        }
        /// <summary>
        /// 로고를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("로고를 설정하고 가져옵니다."), Editor(typeof(PropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public Logo Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
        /// <summary>
        /// 시리즈 리스트 컬렉션를 설정하고 가져옵니다.
        /// </summary>
        [Category("ElvoLio Design"), Description("시리즈 리스트 컬렉션를 설정하고 가져옵니다."), Editor(typeof(SeriesCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public SeriesListDictionary SeriesListDictionary
        {
            get { return _SeriesListDictionary; }
            set { _SeriesListDictionary = value; }
        }

        /// <summary>
        /// Suggests a name made of elvoLio and a 12-digit yyMMddHHmmss timestamp. The JPG, GIF and
        /// BMP handlers differ only in extension, filter and ImageFormat. A cancelled dialog saves
        /// nothing, and save errors end up in Message.
        /// </summary>
        private void pNGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "elvoLio" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".Png";
            saveFileDialog1.Filter = "image files (*.png)|*.png";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "히포차트 이미지 저장";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveImage(saveFileDialog1.FileName, ImageFormat.Png);
            }
        }

        private void jPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "elvoLio" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".jpg";
            saveFileDialog1.Filter = "image files (*.jpg)|*.jpg";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "히포차트 이미지 저장";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveImage(saveFileDialog1.FileName, ImageFormat.Jpeg);
            }
        }

        private void gIFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "elvoLio" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".gif";
            saveFileDialog1.Filter = "image files (*.gif)|*.gif";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "히포차트 이미지 저장";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveImage(saveFileDialog1.FileName, ImageFormat.Gif);
            }
        }

        private void bMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "elvoLio" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".bmp";
            saveFileDialog1.Filter = "image files (*.bmp)|*.bmp";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "히포차트 이미지 저장";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveImage(saveFileDialog1.FileName, ImageFormat.Bmp);
            }
        }
        
        /// <summary>
        /// Writes each series list to its own worksheet through Excel automation. Row 1 holds
        /// headers and row i + 2 holds point i; column A holds labels taken from the first series
        /// and the other columns hold values. It needs at least one point in the first series of
        /// the first list, Excel installed, and a new workbook with as many sheets as there are
        /// lists. The workbook is saved in the classic xls format and closed in the finally block.
        /// </summary>
        public void ExportExcel()
        {
            // Only the first list's first series is checked here; later lists may still be empty.
            if (SeriesListDictionary.Count > 0 && SeriesListDictionary[0].SeriesCollection.Count > 0 && SeriesListDictionary[0].SeriesCollection[0].items.Count > 0)
            { }
            else
            {
                System.Windows.Forms.MessageBox.Show("엑셀파일을 생성할 수 없습니다 : No Series");
                return;
            }
            bool isFieldName = true;
            // Uses the chart title as the suggested file name, or "Elvolio_" plus a timestamp
            // when the title is empty.
            string titleFileName = Titles.Label.Text;
            if (string.IsNullOrEmpty(Titles.Label.Text))
                titleFileName = "Elvolio_" + System.DateTime.Now.ToString("yyMMddHHmmss");
           
            saveFileDialog2.FileName = titleFileName;
            saveFileDialog2.DefaultExt = "xls";
            saveFileDialog2.Filter = "Excel files (*.xls)|*.xls|All Files(*.*)|*.*";
            saveFileDialog2.InitialDirectory = @"c:\";
            DialogResult result = saveFileDialog2.ShowDialog();

            if (result == DialogResult.OK)
            {
                int sheetcount = 0;
                object missing = Type.Missing;
                // Creating ApplicationClass starts Excel through COM; the application is not made
                // visible.
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel.Workbooks excelWorkBooks = app.Workbooks;
                Microsoft.Office.Interop.Excel._Workbook excelworkBook = excelWorkBooks.Add(System.Reflection.Missing.Value);
                Microsoft.Office.Interop.Excel.Sheets excelWorkSheets = excelworkBook.Worksheets;
                string[] newsheetnames = new string[SeriesListDictionary.Count];
                try
                {
                    for (int index = 0; index < newsheetnames.Length; index++)
                    {
                        // The Y axis DateTimeFormat is used for the Y date columns; the X dates
                        // in column A take the X axis's format.
                        string dateFormat = SeriesListDictionary[index].AxisFactor.YAxis.DateTimeFormat;

                        // Ordinary charts get one column per series plus the label column; for
                        // example, 3 series give 4 columns, A to D.
                        object[] fieldName = new string[SeriesListDictionary[index].SeriesCollection.Count + 1];
                        object[] fieldalpha = new string[SeriesListDictionary[index].SeriesCollection.Count + 1];
                        // Candlestick and Gantt sheets get four extra columns for their fixed
                        // fields.
                        if (SeriesListDictionary[index].ChartType == ChartType.CandleStick)
                        {
                            fieldName = new string[SeriesListDictionary[index].SeriesCollection.Count + 4];
                            fieldalpha = new string[SeriesListDictionary[index].SeriesCollection.Count + 4];
                        }
                        else if (SeriesListDictionary[index].ChartType == ChartType.Gantt)
                        {
                            fieldName = new string[SeriesListDictionary[index].SeriesCollection.Count + 4];
                            fieldalpha = new string[SeriesListDictionary[index].SeriesCollection.Count + 4];
                        }
                        
                        // COM sheet indexes start at 1, so list 0 goes to sheet 1.
                        Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorkSheets[index + 1 ];
                        for (int fieldcount = 0; fieldcount < fieldName.Length; fieldcount++)
                        {
                            // Candlestick headers are date in A, then open, close, low and high of
                            // series 0 in B to E, and from F on the names of series 1 onward
                            // (column index minus 4).
                            if (SeriesListDictionary[index].ChartType == ChartType.CandleStick)
                            {
                                if (fieldcount == 0)
                                {
                                    fieldName[fieldcount] = "날짜";
                                }
                                else if (fieldcount == 1)
                                {
                                    fieldName[fieldcount] = "시가";
                                }
                                else if (fieldcount == 2)
                                {
                                    fieldName[fieldcount] = "종가";
                                }
                                else if (fieldcount == 3)
                                {
                                    fieldName[fieldcount] = "저가";
                                }
                                else if (fieldcount == 4)
                                {
                                    fieldName[fieldcount] = "고가";
                                }
                                else
                                {
                                    fieldName[fieldcount] = SeriesListDictionary[index].SeriesCollection[fieldcount - 4].Name;
                                }
                            }
                            else if (SeriesListDictionary[index].ChartType == ChartType.Gantt)
                            {
                                // Gantt headers are name, start date, end date, progress and
                                // participant; all four value columns take their data from series
                                // 0.
                                if (fieldcount == 0)
                                {
                                    fieldName[fieldcount] = "Name";
                                }
                                else if (fieldcount == 1)
                                {
                                    fieldName[fieldcount] = "시작일자";
                                }
                                else if (fieldcount == 2)
                                {
                                    fieldName[fieldcount] = "종료일자";
                                }
                                else if (fieldcount == 3)
                                {
                                    fieldName[fieldcount] = "진행률";
                                }
                                else if (fieldcount == 4)
                                {
                                    fieldName[fieldcount] = "참여자";
                                }
                            }
                            else
                            {
                                if (fieldcount == 0)
                                {
                                    fieldName[fieldcount] = "Name";
                                }
                                else
                                {
                                    fieldName[fieldcount] = SeriesListDictionary[index].SeriesCollection[fieldcount - 1].Name;
                                }
                            }
                            // The column letter is 'A' plus the index, so 0 gives A and 4 gives E.
                            // Indexes past 25 give characters beyond Z, so the letters hold for at
                            // most 26 columns.
                            sheetcount = fieldcount + 65;
                            fieldalpha[fieldcount] = Convert.ToString((char)sheetcount);
                        }
                        for (int fieldcount = 0; fieldcount < fieldName.Length; fieldcount++)
                        {
                            if (isFieldName)
                            {
                                // Headers go into row 1 on every sheet, since isFieldName stays
                                // true.
                                Microsoft.Office.Interop.Excel.Range rFName = sheet.get_Range(fieldalpha[fieldcount] + 1.ToString(), System.Reflection.Missing.Value);
                                rFName.set_Value(System.Reflection.Missing.Value, fieldName[fieldcount]);
                            }

                            if (fieldcount == 0)
                            {
                                // Column A walks the first series' items and writes an X date in
                                // the X axis format, an X number, or the item name, depending on
                                // the X axis data type.
                                for (int i = 0; i < SeriesListDictionary[index].SeriesCollection[fieldcount].items.Count; i++)
                                {
                                    Microsoft.Office.Interop.Excel.Range r = sheet.get_Range(fieldalpha[fieldcount] + Convert.ToString(i + 2), System.Reflection.Missing.Value);
                                    if (SeriesListDictionary[index].AxisFactor.XAxis.DataType == AxisDataType.DateTime)
                                        r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount].items[i].XDateTimeValue.ToString(SeriesListDictionary[index].AxisFactor.XAxis.DateTimeFormat));
                                    else if (SeriesListDictionary[index].AxisFactor.XAxis.DataType == AxisDataType.Number)
                                        r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount].items[i].XValue.ToString());
                                    else
                                        r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount].items[i].Name);
                                }
                            }
                            else
                            {
                                if (SeriesListDictionary[index].ChartType == ChartType.CandleStick)
                                {
                                    // Candlestick rows follow series 0's item count, and columns
                                    // from F read series column-minus-4 at the same row index, so
                                    // those series need at least as many items.
                                    for (int i = 0; i < SeriesListDictionary[index].SeriesCollection[0].items.Count; i++)
                                    {
                                        Microsoft.Office.Interop.Excel.Range r = sheet.get_Range(fieldalpha[fieldcount] + Convert.ToString(i + 2), System.Reflection.Missing.Value);
                                        if (fieldcount == 1)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items[i].YStartValue.ToString());
                                        else if (fieldcount == 2)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 2].items[i].YValue.ToString());
                                        else if (fieldcount == 3)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 3].items[i].LowValue.ToString());
                                        else if (fieldcount == 4)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 4].items[i].HighValue.ToString());
                                        else
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 4].items[i].YValue.ToString());
                                    }
                                }
                                else if (SeriesListDictionary[index].ChartType == ChartType.Gantt)
                                {
                                    for (int i = 0; i < SeriesListDictionary[index].SeriesCollection[0].items.Count; i++)
                                    {
                                        Microsoft.Office.Interop.Excel.Range r = sheet.get_Range(fieldalpha[fieldcount] + Convert.ToString(i + 2), System.Reflection.Missing.Value);
                                        // Date Y axes write the start and end dates in dateFormat;
                                        // numeric Y axes write the raw start and end values
                                        // instead.
                                        if (fieldcount == 1 && SeriesListDictionary[index].AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items[i].YStartDateTimeValue.ToString(dateFormat));
                                        else if (fieldcount == 1)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items[i].YStartValue.ToString());
                                        else if (fieldcount == 2 && SeriesListDictionary[index].AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 2].items[i].YDateTimeValue.ToString(dateFormat));
                                        else if (fieldcount == 2)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 2].items[i].YValue.ToString());
                                        else if (fieldcount == 3)
                                        {
                                            // A null progress or name leaves the cell empty.
                                            if (SeriesListDictionary[index].SeriesCollection[fieldcount - 3].items[i].GanttProcess != null)
                                                r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 3].items[i].GanttProcess.Percent.ToString());
                                        }
                                        else if (fieldcount == 4)
                                        {
                                            if (SeriesListDictionary[index].SeriesCollection[fieldcount - 4].items[i].GanttName != null)
                                                r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 4].items[i].GanttName.Text);
                                        }
                                    }
                                }
                                else
                                {
                                    // Each value column uses its own series' item count, so series
                                    // of different lengths leave blank cells at the bottom of the
                                    // shorter columns.
                                    for (int i = 0; i < SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items.Count; i++)
                                    {
                                        Microsoft.Office.Interop.Excel.Range r = sheet.get_Range(fieldalpha[fieldcount] + Convert.ToString(i + 2), System.Reflection.Missing.Value);
                                        if (SeriesListDictionary[index].AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items[i].YDateTimeValue.ToString(dateFormat));
                                        else
                                            r.set_Value(System.Reflection.Missing.Value, SeriesListDictionary[index].SeriesCollection[fieldcount - 1].items[i].YValue.ToString());
                                    }
                                }
                            }
                        }
                    }
                    app.Visible = false;
                    app.UserControl = false;
                    // xlWorkbookNormal writes the classic binary workbook format, which matches
                    // the xls default extension.
                    excelworkBook.SaveAs(saveFileDialog2.FileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                    System.Windows.Forms.MessageBox.Show("저장되었습니다.");
                }
                catch (System.Exception ex)
                {
                    // Errors are shown in a message box, not thrown; the finally block still
                    // closes the workbook.
                    System.Windows.Forms.MessageBox.Show("엑셀 내보내기 에러! :" + ex.Message);
                    return;
                }
                finally
                {
                    // Close(false) discards changes, so after a failure this workbook writes no
                    // file; after a successful SaveAs the file is already on disk.
                    excelworkBook.Close(false, missing, missing);
                }
            }
        }

        
    }
}
