/*
 * Runs a marching wave through 70 ticks, recomputing its profile and particle trajectories at each
 * tick. It then draws a standing wave and a wave group once each at t=1 and writes sampled points
 * of every series to the console. The chart must hold enough series before any Show call writes
 * into them, which NewChart provides.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibraryWave;

namespace Example
{
    // Does what a form with a Chart and a timer ticking every 0.1 would, and prints the series.
    class Program
    {
        static Chart NewChart(int nSeries)
        {
            var chart = new Chart();
            for (int i = 0; i < nSeries; i++)
                chart.Series.Add(new Series());
            return chart;
        }

        static void Print(string title, Chart chart)
        {
            Console.WriteLine(title);
            for (int s = 0; s < chart.Series.Count; s++)
            {
                var points = chart.Series[s].Points;
                Console.Write("  Series[{0}] {1} points:", s, points.Count);
                // Prints every tenth point only. With 40 points a wave and L=10, that is one point
                // per quarter wavelength (2.5).
                for (int i = 0; i < points.Count; i += 10)
                    Console.Write(" ({0:0.###}, {1:0.###})", points[i].XValue, points[i].YValues[0]);
                Console.WriteLine();
            }
        }

        static void Draw(string title, Wave wave, int nSeries, int nWave)
        {
            var chart = NewChart(nSeries);
            // Arguments are H=2, L=10, T=8, d=8, 40 points a wave and nWave waves. Calc must run
            // before Show so the curves are computed at t=1.
            wave.Set(2, 10, 8, 8, 40, nWave);
            wave.Calc(1);
            wave.Show(chart);
            Print(title, chart);
        }

        static void Main()
        {
            var marching = new MarchingWave();
            var chart = NewChart(6);            // the profile plus one series per particle
            marching.Set(2, 10, 8, 8);
            marching.SetTraj(0.25, 5);
            // Ticks at 0.1 reach t=6.9, short of T=8. ShowTraj adds one point per call and wipes
            // at the 80th, so the trails finish at 70 points.
            for (int tick = 0; tick < 70; tick++)
            {
                double t = 0.1 * tick;
                marching.Calc(t);
                marching.Show(chart);
                marching.CalcTraj(t);
                marching.ShowTraj(chart);
            }
            Print("Marching wave at t=6.9, Series[0], and particle trails, Series[1..5]", chart);

            Draw("Standing wave at t=1: right part +3H, left part +2H, sum", new StandingWave(), 3, 4);
            Draw("Wave group at t=1: two parts +3H and +2H, sum, envelope", new WaveGroup(), 4, 8);
        }
    }
}
