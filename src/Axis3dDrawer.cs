/*
 * Implements IDrawer for axes in 3D by keeping the Graphics passed to the constructor and
 * returning that same object from DrawStartChart and DrawEndChart without drawing on it; the
 * series, legend and palette arguments are not read.
 */
namespace Drarevex
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	internal class Axis3dDrawer : IDrawer, IDisposable
	{
		private Graphics chartgraphic;

		#region constructor
		public Axis3dDrawer(Graphics graphic)
		{
			chartgraphic = graphic;
		}
		#endregion

		public Graphics DrawStartChart(SeriesList seriesList, LegendLocation legendLocation, PaletteType paletteType )
		{
			return chartgraphic;
		}
		private void DrawXAxis()
		{
		}
		private void DrawYAxis()
		{
		}
		private void DrawZAxis()
		{
		}
		public Graphics DrawEndChart(SeriesList seriesList)
		{
			return chartgraphic;
		}

		public string DebugString
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#region IDisposable メンバ

		/// <summary>
		/// Does not dispose the Graphics, which stays with whoever supplied it.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
