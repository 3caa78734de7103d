/*
 * Shows the chart control in a 640 by 480 window. It builds a column SeriesList of three series
 * over four quarters and draws it once the form first appears.
 */
using System;
using System.Windows.Forms;
using Drarevex;
using Drarevex.WindowsForm4;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "Drarevex example";
            form.ClientSize = new System.Drawing.Size(640, 480);
            hElvoLio chart = new hElvoLio();
            chart.Dock = DockStyle.Fill;
            form.Controls.Add(chart);

            SeriesList seriesList = new SeriesList();
            seriesList.ChartType = ChartType.Column;
            string[] quarters = { "Q1", "Q2", "Q3", "Q4" };
            for (int s = 0; s < 3; s++)
            {
                Series series = new Series();
                series.Name = "Series" + (s + 1);
                for (int i = 0; i < quarters.Length; i++)
                {
                    SeriesItem item = new SeriesItem();
                    item.Name = quarters[i];
                    // Values grow by 15 per series and by 10 per quarter, so Series1 runs 20, 30,
                    // 40, 50 and Series3 runs 50, 60, 70, 80.
                    item.YValue = 20 + 15 * s + 10 * i;
                    series.items.Add(item);
                }
                seriesList.SeriesCollection.Add(series);
            }
            // Shown fires after the form is first displayed, when the docked control already has
            // its full client size.
            form.Shown += (sender, e) => chart.DrawChart(seriesList);
            Application.Run(form);
        }
    }
}
