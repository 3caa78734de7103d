/*
 * Draws charts that have no axes onto a Graphics supplied by the caller. DrawStartChart must run
 * first: it records settings from the SeriesList, draws the plot background, asks UnAxisCalculator
 * for factors for each series, gives each series a cell from MakeEmptys, and then lays out and
 * draws the inner legend. DrawEndChart then writes the description text using the plot rectangle
 * and the Descriptions saved by DrawStartChart, so calling it first would dereference a null
 * Descriptions. Dispose frees the brushes that the two calls create.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;

namespace Drarevex
{
	public class UnAxisDrawer : IDrawer, IDisposable
	{
		#region DEBUG

        private string _DebugString;

		#endregion MemberVariables

		#region MemberVariables
		private Graphics chartgraphic;
		private RectangleF GraphZone;

		private UnAxisCalculator calc;
		/// <summary>
		/// Replaced on every series pass in DrawStartChart, so after the loop it holds the last
		/// series' factors and cell.
		/// </summary>
		private UnAxisFactors factor;

		private Descriptions Descriptions;
		private LegendBox InnerLegend;

		private ChartType cTYpe;
		private PaletteType paletteTYPE;

		private bool IsUse3D;

		/// <summary>
		/// Sum of item counts over all series; for a Bottom legend, DrawInnerLegendBox overwrites
		/// it with the number of legend rows.
		/// </summary>
		private int MaxLegendStair;

		private SolidBrush SolBrushgraphAreaBackColor;
		private SolidBrush SolDescriptionColor;

		private int margin;
		#endregion MemberVariables

		public UnAxisDrawer(Graphics graphic)
		{
			this.chartgraphic = graphic;
			this.calc = new UnAxisCalculator();

			this.factor = new UnAxisFactors();
		}

		#region IDrawer 멤버

		public Graphics DrawStartChart(SeriesList seriesList, LegendLocation legendLocation, PaletteType paletteType)
		{
			// 3D여부를 표현한다.
			this.IsUse3D = seriesList.IsShow3D;

			this.paletteTYPE = paletteType;

			this.InnerLegend = seriesList.Legend;

			for (int i = 0; i < seriesList.SeriesCollection.Count; i++)
			{
				this.MaxLegendStair += seriesList.SeriesCollection[i].items.Count;
			}

			this.cTYpe = seriesList.ChartType;

			// 차트의 Plot영역을 표현한다.
			this.GraphZone = seriesList.GraphArea.GraphRectangle;

			this.margin = seriesList.Margin;

			this.SolBrushgraphAreaBackColor = new SolidBrush(seriesList.GraphArea.BackColor);

			// The background rectangle grows 5 to the left and 9 upward while keeping its right
			// and bottom edges. For example, a zone at (100,50) sized 200x150 becomes (95,41)
			// sized 205x159, still ending at x 300 and y 200.
			RectangleF _shadowZone_Right = new RectangleF(GraphZone.X - 5, GraphZone.Y - 9, GraphZone.Width + 5, GraphZone.Height + 9);

			DrawGraphArea(_shadowZone_Right, seriesList.GraphArea.BackColor, seriesList.GraphArea.BorderColor, seriesList.GraphArea.BackgroundImage);

			this.Descriptions = seriesList.Description;
			int _thisCount = 0;

			// The loop runs Count times, with MoveNext guarding each pass; _thisCount is the
			// series index passed to the calculator and to the cell layout.
			IEnumerator<Series> chartProps = seriesList.SeriesCollection.GetEnumerator();
			for (int i = 0; i < seriesList.SeriesCollection.Count; i++)
			{
				if (chartProps.MoveNext())
				{
					factor = this.calc.AnalysisDataSource(seriesList, _thisCount);

					// This must follow the line above, because MakeEmptys reads IsEmptyAutoSetting
					// from the factor just returned. It is only reached when the series count is
					// at least 1.
					factor.InnerRectangles = MakeEmptys(seriesList.SeriesCollection.Count, _thisCount);

					++_thisCount;
				}
			}

			// Drawn after the loop, so the legend is placed in the last series' cell.
			DrawInnerLegendBox();

			return this.chartgraphic;
		}

		/// <summary>
		/// Places the description in one quarter of the plot, chosen by the X and Y directions, in
		/// a box half the plot's width and height. The Bottom choices start at the vertical
		/// midpoint and align text to the box's far edge.
		/// </summary>
		private void DrawDescription()
		{
			//차트이름를 출력 한다.
			//차트이름은 사용자가 지정할때, y, x 축을 정해주어서 축 이름에 따라 이름의 위치를 결정한다.
			SolDescriptionColor = new SolidBrush(Descriptions.Label.ForeColor);
			RectangleF _descriptionPosition = new RectangleF();

			StringFormat _stringFormat = new StringFormat();
			_stringFormat.Trimming = StringTrimming.EllipsisCharacter; // 여분의 문자열을 ... 처리해서 출력한다.
			_stringFormat.LineAlignment = StringAlignment.Near; // 세로 정렬
			_stringFormat.Alignment = StringAlignment.Near; // 가로 정렬
			
			// If no direction pair matches, the box stays at the origin of the Graphics rather
			// than of the plot.
			float _x = 0;
			float _y = 0;

			if (Descriptions.XDirection == AxisDirection.Left && Descriptions.YDirection == AxisDirection.Top)
			{
				_x = GraphZone.Left;
				_y = GraphZone.Top;
			}
			else if (Descriptions.XDirection == AxisDirection.Left && Descriptions.YDirection == AxisDirection.Bottom)
			{
				_x = GraphZone.Left;
				_y = GraphZone.Top + (GraphZone.Height / 2);
				_stringFormat.LineAlignment = StringAlignment.Far;
			}
			else if (Descriptions.XDirection == AxisDirection.Right && Descriptions.YDirection == AxisDirection.Top)
			{
				_x = GraphZone.Left + (GraphZone.Width / 2);
				_y = GraphZone.Top;
			}
			else if (Descriptions.XDirection == AxisDirection.Right && Descriptions.YDirection == AxisDirection.Bottom)
			{
				_x = GraphZone.Left + (GraphZone.Width / 2);
				_y = GraphZone.Top + (GraphZone.Height / 2);
				_stringFormat.LineAlignment = StringAlignment.Far;
			}

			_descriptionPosition = new RectangleF(new PointF(_x, _y), new SizeF(GraphZone.Width / 2, GraphZone.Height / 2));

			chartgraphic.DrawString(this.Descriptions.Label.Text, this.Descriptions.Label.Font, SolDescriptionColor, _descriptionPosition, _stringFormat);
		}

		/// <summary>
		/// 내부 Legend를 표현한다.
		/// </summary>
		private void DrawInnerLegendBox()
		{
			// Legend Box
			if (this.InnerLegend.Visible && this.InnerLegend.LegendBoxItems.Count > 0)
			{
				PointF _legendBoxItemLocation = new PointF();

				// Each column width is its header text measured in its header font plus 5, so the
				// header texts size the columns even though the header itself is turned off below.
				float _valueLabelWidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.ValueLabel.Text, this.InnerLegend.Header.ValueLabel.Font).Width + 5f;
				float _percentLabelWidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.PercentLabel.Text, this.InnerLegend.Header.PercentLabel.Font).Width + 5f;
				float _iconLabelWidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.IconLabel.Text, this.InnerLegend.Header.IconLabel.Font).Width + 5f;
				float _nameLabelWidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.NameLabel.Text, this.InnerLegend.Header.NameLabel.Font).Width + 5f;

				// The total width is the sum of the columns named by the format plus 3; any other
				// format leaves it at 0. For example, Icon_Name with measured widths 30 and 40
				// gives 35 + 45 + 3 = 83.
				float _maxLength = 0;
				if (this.InnerLegend.LegendFormat == LegendFormat.Icon_Name)
				{
					_maxLength = _iconLabelWidth + _nameLabelWidth + 3;
				}
				else if (this.InnerLegend.LegendFormat == LegendFormat.Percent_Icon_Name)
				{
					_maxLength = _percentLabelWidth + _iconLabelWidth + _nameLabelWidth + 3;
				}
				else if (this.InnerLegend.LegendFormat == LegendFormat.Value_Icon_Name)
				{
					_maxLength = _valueLabelWidth + _iconLabelWidth + _nameLabelWidth + 3;
				}
				else if (this.InnerLegend.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
				{
					_maxLength = _valueLabelWidth + _percentLabelWidth + _iconLabelWidth + _nameLabelWidth + 3;
				}

				this.InnerLegend.Header.Width = _maxLength;

				// Default pins the legend's right edge to the cell's right edge, Left uses the
				// cell's top-left corner, and Top insets 5 from that corner. Bottom is positioned
				// further down, once the row count is known.
				switch (this.InnerLegend.Location)
				{
					case LegendLocation.Default:
						_legendBoxItemLocation = new PointF(this.factor.InnerRectangles.Right - _maxLength
							, this.factor.InnerRectangles.Top);
						break;
					case LegendLocation.Left:
						_legendBoxItemLocation = new PointF(this.factor.InnerRectangles.Left
							, this.factor.InnerRectangles.Top);
						break;
					case LegendLocation.Top:
						_legendBoxItemLocation = new PointF(this.factor.InnerRectangles.Left + 5
							, this.factor.InnerRectangles.Top + 5);
						break;
				}

				if (this.InnerLegend.Location == LegendLocation.Top || this.InnerLegend.Location == LegendLocation.Bottom)
				{
					this.InnerLegend.Width = this.factor.InnerRectangles.Width;
				}
				else
				{
					this.InnerLegend.Width = _maxLength;
				}

				// Sets per line, never fewer than 1. A 300-wide cell with an 83-wide set fits 3;
				// side locations get 1, since their Width equals _maxLength.
				int _legendItemSetMaxCount = Math.Max(1, (int)(this.InnerLegend.Width / _maxLength));

				if (this.InnerLegend.Location == LegendLocation.Bottom)
				{
					// Ceiling division turns the item total into rows: 7 items at 3 per line give
					// 3 rows, and 6 items give 2. Only Bottom does this conversion; other
					// locations keep the item total.
					if (this.MaxLegendStair % _legendItemSetMaxCount != 0)
					{
						this.MaxLegendStair = (this.MaxLegendStair / _legendItemSetMaxCount) + 1;
					}
					else
					{
						this.MaxLegendStair = this.MaxLegendStair / _legendItemSetMaxCount;
					}

					_legendBoxItemLocation = new PointF(this.factor.InnerRectangles.Left + 5
														, this.factor.InnerRectangles.Bottom - (this.MaxLegendStair * Figures.LegendBoxHeight) - 5);
				}

				this.InnerLegend.TotalLegendItemStairCount = this.MaxLegendStair;
				this.InnerLegend.LegendItemSetCount = _legendItemSetMaxCount;

				float _tmpX = _legendBoxItemLocation.X;
				float _tmpY = _legendBoxItemLocation.Y;

				// Top and Bottom give every set the same full-width rectangle at the start point.
				// Side locations stack the sets downward, each Rows.Count times LegendBoxHeight
				// tall, with a gap of 15 between them.
				foreach (LegendBoxItem item in this.InnerLegend.LegendBoxItems)
				{
					if (this.InnerLegend.Location == LegendLocation.Top || this.InnerLegend.Location == LegendLocation.Bottom)
					{
						item.BoxRectangle = new RectangleF(_tmpX
													, _tmpY
													, this.InnerLegend.Width
													, this.InnerLegend.TotalLegendItemStairCount * Figures.LegendBoxHeight);
					}
					else
					{
						item.BoxRectangle = new RectangleF(_tmpX
													, _tmpY
													, this.InnerLegend.Width
													, item.Rows.Count * Figures.LegendBoxHeight);
						_tmpY = _tmpY + (item.Rows.Count * Figures.LegendBoxHeight) + 15;
					}
				}

				using (LegendBoxDrawer _legendDrawer = new LegendBoxDrawer())
				{
					// The clip keeps the legend inside the cell. The previous state is restored
					// afterwards.
					GraphicsState _savedState = chartgraphic.Save();
					chartgraphic.SetClip(this.factor.InnerRectangles);

					// These overwrite the caller's settings on the shared legend object, so the
					// inner legend is drawn ungrouped and without a header.
					this.InnerLegend.IsGrouping = false;
					this.InnerLegend.IsShowHeader = false;

					_legendDrawer.DrawLegendBox(chartgraphic, this.InnerLegend, _legendBoxItemLocation, new PaletteType[] { this.paletteTYPE });

					chartgraphic.Restore(_savedState);
				}
			}
		}

		/// <summary>
		/// Returns the cell for series thisCount out of ObjectCount series. Without auto setting, a
		/// plot at least as wide as it is tall gets one row of equal columns; otherwise it gets one
		/// column of equal rows. With auto setting, only plots wider or taller than 3:1 get a
		/// single line, and the rest get a near-square grid.
		/// </summary>
		private RectangleF MakeEmptys(int ObjectCount, int thisCount)
		{
			if (this.factor.IsEmptyAutoSetting)
			{
				if (GraphZone.Width > GraphZone.Height * 3)
				{
					//아이콘 들어갈 수 있게, 
					//한줄로 나열 하기
					return new RectangleF(
										   GraphZone.Left + (thisCount * (GraphZone.Width / ObjectCount)),
										   GraphZone.Top,
										   GraphZone.Width / ObjectCount,
										   GraphZone.Height);
				}
				else if (GraphZone.Width * 3 < GraphZone.Height)
				{
					//아이콘 들어갈 수 있게 
					//세로세로 나열 하기
					return new RectangleF(
										  GraphZone.Left,
										  GraphZone.Top + (thisCount * (GraphZone.Height / ObjectCount)),
										  GraphZone.Width,
										  GraphZone.Height / ObjectCount);
				}
				else
				{
					//정사각형으로 만들기
					int n = (int)System.Math.Sqrt(ObjectCount);
					// Grid trace for 5 series: n = 2, m = 2, am = 2; 5 % 2 leaves 1, so m = 3 and
					// newNum = 3. A wide plot then uses 3 columns and 2 rows, and series 4 lands
					// at column 1, row 1.
					int m = ObjectCount / n;

					int am = ObjectCount / m;
					if (ObjectCount % m != 0)
					{
						m++;
					}

					int newNum = 0;

					if (m > am)
					{
						newNum = m;
					}
					else if (m < am)
					{
						newNum = am;
					}
					else if (m == am)
					{
						newNum = m;
					}

					int c_x = 0;
					int c_y = 0;
					if (GraphZone.Width > GraphZone.Height)
					{
						c_x = newNum;
						c_y = n;
					}
					else if (GraphZone.Height > GraphZone.Width)
					{
						c_y = newNum;
						c_x = n;
					}
					else
					{
						c_x = newNum;
						c_y = newNum;
					}

					RectangleF iR = new RectangleF(GraphZone.Left + (thisCount % c_x) * (GraphZone.Width / c_x),
										   GraphZone.Top + ((thisCount / c_x) * (GraphZone.Height / c_y)),
										   GraphZone.Width / c_x,
										   GraphZone.Height / c_y - 10);
					return iR;
				}
			}
			else
			{
				if (GraphZone.Width >= GraphZone.Height)
				{
					//아이콘 들어갈 수 있게, 
					//가로로 나열 하기
					return new RectangleF(
										   GraphZone.Left + (thisCount * (GraphZone.Width / ObjectCount)),
										   GraphZone.Top,
										   GraphZone.Width / ObjectCount,
										   GraphZone.Height);
				}
				else
				{
					//아이콘 들어갈 수 있게 
					//세로로 나열 하기
					return new RectangleF(
										  GraphZone.Left,
										  GraphZone.Top + (thisCount * (GraphZone.Height / ObjectCount)),
										  GraphZone.Width,
										  GraphZone.Height / ObjectCount);
				}
			}
		}

		/// <summary>
		/// Draws the description last and returns the same Graphics; it relies on fields set by
		/// DrawStartChart.
		/// </summary>
		public Graphics DrawEndChart(SeriesList seriesList)
		{
			DrawDescription();

			return chartgraphic;
		}

		#region Methods
		/// <summary>
		/// The GraphZone parameter hides the field of the same name and receives the enlarged
		/// background rectangle. A non-empty backImages is loaded as a file and stretched over the
		/// area. Otherwise the border is drawn and, unless the color equals Color.White, a fill
		/// fades from alpha 100 to alpha 50 of the back color.
		/// </summary>
		private void DrawGraphArea(RectangleF GraphZone, Color backcolor, Color backlinecolor, string backImages)
		{
			if (!string.IsNullOrEmpty(backImages))
			{
				using (Bitmap img = new Bitmap(backImages))
				{
					chartgraphic.DrawImage(img, GraphZone);
				}
			}
			else
			{
				using (Pen borderPen = new Pen(backlinecolor))
				{
					chartgraphic.DrawRectangle(borderPen, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
				}

				if (backcolor == Color.White)
				{
					return;
				}
				else
				{
					// Any exception while building or filling the gradient is swallowed, leaving
					// only the border.
					try
					{
						using (LinearGradientBrush _linearGradient = new LinearGradientBrush(
								GraphZone
								, Color.FromArgb(100, backcolor), Color.FromArgb(50, backcolor), 270f)) // 270
						{
							chartgraphic.FillRectangle(_linearGradient, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
						}
					}
					catch { }
				}
			}
		}

		#endregion Methods

		#endregion IDrawer 멤버
		#region IDisposable 멤버

		/// <summary>
		/// Frees only the two brushes, each one if it was created; the Graphics stays with the
		/// caller.
		/// </summary>
		public void Dispose()
		{
			if (this.SolBrushgraphAreaBackColor != null)
				this.SolBrushgraphAreaBackColor.Dispose();

			if (this.SolDescriptionColor != null)
				this.SolDescriptionColor.Dispose();
		}

		#endregion IDisposable 멤버

		#region IDrawer 멤버


        public string DebugString
        {
            get
            {
                return this._DebugString;
            }
            set
            {
                this._DebugString = value;
            }
        }

        #endregion
    }
}
