using System;
using System.Drawing;
using Xunit;

namespace Drarevex.Tests
{
    public class GalleryScratch
    {
        [Fact]
        public void Gallery()
        {
            var chart = Install.Chart();
            foreach (ChartType t in Enum.GetValues(typeof(ChartType)))
            {
                try
                {
                    chart.DrawChart(Install.List(t, Install.Series("A", 10, 30, 20, 40), Install.Series("B", 25, 15, 35, 5)));
                    chart.ChartImage.Save("/tmp/gal/" + t + ".png");
                }
                catch (Exception e) { System.IO.File.WriteAllText("/tmp/gal/" + t + ".err", e.ToString()); }
            }
        }
    }
}
