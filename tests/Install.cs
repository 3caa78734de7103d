using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Drarevex;
using Drarevex.WindowsForm4;
using Microsoft.Win32;
using Xunit;

// Mono's Windows Forms keeps shared tables that controls created on several threads at once collide on.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drarevex.Tests
{
    /// <summary>
    /// Stands in for an unlicensed install: a private Mono registry store (MONO_REGISTRY_PATH) with
    /// the install's entry, whose folder holds no licence file, so the control runs in Trial mode.
    /// </summary>
    internal static class Install
    {
        internal static readonly string Store = Path.Combine(Path.GetTempPath(), "drarevex-tests-" + Guid.NewGuid().ToString("N"));
        internal const string Key = "SOFTWARE\\Wow6432Node\\elvolio4";

        static Install()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Store);
            Directory.CreateDirectory(Path.Combine(Store, "install"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
            {
                key.SetValue("keypathf4", Path.Combine(Store, "install"));
            }
        }

        internal static void Ensure() { }

        /// <summary>A control docked in a shown form, as a program hosts it, after the install is in place.</summary>
        internal static hElvoLio Chart(int width = 600, int height = 400)
        {
            Ensure();
            Form form = new Form();
            form.ClientSize = new Size(width, height);
            hElvoLio chart = new hElvoLio();
            chart.Dock = DockStyle.Fill;
            form.Controls.Add(chart);
            form.Show();
            Application.DoEvents();
            return chart;
        }

        internal static Series Series(string name, params double[] values)
        {
            Series series = new Series();
            series.Name = name;
            for (int i = 0; i < values.Length; i++)
            {
                SeriesItem item = new SeriesItem();
                item.Name = "I" + i;
                item.YValue = values[i];
                series.items.Add(item);
            }
            return series;
        }

        internal static SeriesList List(ChartType type, params Series[] series)
        {
            SeriesList list = new SeriesList();
            list.ChartType = type;
            foreach (Series s in series) list.SeriesCollection.Add(s);
            return list;
        }

        /// <summary>Share of the picture's pixels near the colour.</summary>
        internal static double Share(Bitmap image, Color color, int tolerance = 40)
        {
            int hits = 0;
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (Math.Abs(c.R - color.R) + Math.Abs(c.G - color.G) + Math.Abs(c.B - color.B) <= tolerance) hits++;
                }
            return hits * 1.0 / (image.Width * image.Height);
        }
    }
}
