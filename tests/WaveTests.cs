/*
 * Checks the wave classes against worked values for H=2, L=10, T=8, d=8. Each test builds a chart
 * with one series per curve, calls Set and then Calc at a time, and calls Show. It then reads each
 * point's XValue and first YValue. The tests cover the direction of profile travel, how
 * trajectories accumulate and reset, standing-wave nodes and the wave-group envelope.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibraryWave;
using Xunit;

namespace ClassLibraryWave.Tests
{
    // H=2, L=10, T=8, d=8 throughout: a=1, k=2*pi/10, w=2*pi/8, dx=L/40=0.25.
    public class WaveTests
    {
        private static Chart NewChart(int nSeries)
        {
            var chart = new Chart();
            for (int i = 0; i < nSeries; i++)
                chart.Series.Add(new Series());
            return chart;
        }

        /// <summary>
        /// Precision 9 rounds both values to nine decimals before comparing, which absorbs
        /// floating-point error in the cos and hyperbolic terms.
        /// </summary>
        private static void AssertPoint(DataPoint p, double x, double z)
        {
            Assert.Equal(x, p.XValue, 9);
            Assert.Equal(z, p.YValues[0], 9);
        }

        [Fact]
        public void MarchingWaveProfileCrestMovesTowardPlusX()
        {
            var wave = new MarchingWave();
            var chart = NewChart(1);
            wave.Set(2, 10, 8, 8, 40, 2);

            wave.Calc(0);
            wave.Show(chart);
            var points = chart.Series[0].Points;
            // 81 = 40 points a wave × 2 waves + 1, covering x from 0 to 20 in steps of 0.25.
            Assert.Equal(81, points.Count);
            AssertPoint(points[0], 0, 1);        // crest at x=0
            AssertPoint(points[10], 2.5, 0);
            // k*x at x=5 is pi, and cos(pi) = -1 gives the trough.
            AssertPoint(points[20], 5, -1);
            AssertPoint(points[80], 20, 1);

            wave.Calc(2);                        // a quarter period later the crest is at L/4
            wave.Show(chart);
            // The count stays 81 after a second Show, so Show replaces the series points rather
            // than appending.
            Assert.Equal(81, points.Count);
            AssertPoint(points[0], 0, 0);
            AssertPoint(points[10], 2.5, 1);
        }

        [Fact]
        public void TrajectoriesAddOnePointPerCallAndWipeAtTenPeriods()
        {
            var wave = new MarchingWave();
            var chart = NewChart(6);
            wave.Set(2, 10, 8, 8);
            wave.SetTraj(0.25, 5);               // x0 = 2.5, rest depths 0, -2, -4, -6, -8

            wave.CalcTraj(2);                    // k*x0 - w*t = 0: no sideways shift
            wave.ShowTraj(chart);
            // Series[0] is kept for the profile, and ShowTraj leaves it untouched.
            Assert.Empty(chart.Series[0].Points);
            AssertPoint(chart.Series[1].Points[0], 2.5, 1);    // surface swings by a
            AssertPoint(chart.Series[5].Points[0], 2.5, -8);   // bed particle

            wave.CalcTraj(0);                    // k*x0 - w*t = pi/2: furthest back, at rest depth
            wave.ShowTraj(chart);
            // k*d = 1.6pi. Sideways sway is a*cosh(k(z+d))/sinh(k*d), which is coth(1.6pi) at the
            // surface and 1/sinh(1.6pi) at the bed.
            AssertPoint(chart.Series[1].Points[1], 2.5 - 1 / Math.Tanh(1.6 * Math.PI), 0);
            AssertPoint(chart.Series[5].Points[1], 2.5 - 1 / Math.Sinh(1.6 * Math.PI), -8);

            // n runs from 2 to 78, adding 77 points to make 79. The bed particle's height never
            // leaves -8 because it has no vertical motion.
            for (int n = 2; n < 79; n++)
            {
                wave.CalcTraj(0.1 * n);
                wave.ShowTraj(chart);
                Assert.Equal(-8, chart.Series[5].Points[n].YValues[0], 9);
            }
            for (int i = 1; i <= 5; i++)
                Assert.Equal(79, chart.Series[i].Points.Count);

            // No CalcTraj precedes this call, so the point count alone triggers the wipe.
            wave.ShowTraj(chart);                // the 80th point (T*10) wipes every trail
            for (int i = 1; i <= 5; i++)
                Assert.Empty(chart.Series[i].Points);

            // After the wipe, Series[1] is empty again, so the new particle's first point lands at
            // index 0.
            wave.SetTraj(0.25, 1);               // a single particle rests at the surface
            wave.CalcTraj(2);
            wave.ShowTraj(chart);
            AssertPoint(chart.Series[1].Points[0], 2.5, 1);
        }

        [Fact]
        public void StandingWaveHeldAsWaveDrawsBothPartsAndTheirSum()
        {
            // Declared as the base type so Set, Calc and Show are reached through Wave.
            Wave wave = new StandingWave();
            var chart = NewChart(3);
            wave.Set(2, 10, 8, 8, 40, 4);

            wave.Calc(1);                        // w*t = pi/4
            wave.Show(chart);
            // 161 = 40 × 4 waves + 1.
            for (int i = 0; i < 3; i++)
                Assert.Equal(161, chart.Series[i].Points.Count);
            // At x=0 the phase is w*t = pi/4, and cos(pi/4) = sqrt(0.5). The two parts are lifted
            // by 6 and 4 so their curves separate, while the sum is not lifted.
            double half = Math.Sqrt(0.5);
            AssertPoint(chart.Series[0].Points[0], 0, half + 6);        // right-moving part + 3H
            AssertPoint(chart.Series[1].Points[0], 0, half + 4);        // left-moving part + 2H
            AssertPoint(chart.Series[0].Points[5], 1.25, 1 + 6);        // k*x = w*t: right crest
            AssertPoint(chart.Series[1].Points[5], 1.25, 0 + 4);
            AssertPoint(chart.Series[2].Points[0], 0, 2 * half);

            // The sum equals 2cos(kx)cos(wt), so it is zero wherever kx = pi/2 or 3pi/2 (x = 2.5
            // and 7.5, points 10 and 30) at any t.
            foreach (double t in new[] { 0.0, 1.3, 5.7 })
            {
                wave.Calc(t);
                wave.Show(chart);
                AssertPoint(chart.Series[2].Points[10], 2.5, 0);        // nodes at L/4 and 3L/4
                AssertPoint(chart.Series[2].Points[30], 7.5, 0);
            }
        }

        [Fact]
        public void WaveGroupDrawsPartsSumAndEnvelopeAtTheSetLength()
        {
            var wave = new WaveGroup();
            var chart = NewChart(4);
            // Default 40 points a wave × 8 waves + 1 gives 321 points.
            wave.Set(2, 10, 8, 8);               // 40 points a wave, 8 waves

            wave.Calc(0);
            wave.Show(chart);
            for (int i = 0; i < 4; i++)
                Assert.Equal(321, chart.Series[i].Points.Count);
            // x = 2.5: first part cos(pi/2), second cos(0.6 pi), envelope 2cos(0.05 pi)
            AssertPoint(chart.Series[0].Points[10], 2.5, 0 + 6);
            // At t=0 the second part's phase at x=2.5 is 0.6pi against the first part's 0.5pi. The
            // envelope uses half their difference, 0.05pi.
            AssertPoint(chart.Series[1].Points[10], 2.5, Math.Cos(0.6 * Math.PI) + 4);
            // The first part is zero here, so the unlifted sum equals the second part alone.
            AssertPoint(chart.Series[2].Points[10], 2.5, Math.Cos(0.6 * Math.PI));
            AssertPoint(chart.Series[3].Points[10], 2.5, 2 * Math.Cos(0.05 * Math.PI));

            // Changing NWave and recomputing shrinks every series to 81 points.
            wave.NWave = 2;
            wave.Calc(3);
            wave.Show(chart);
            for (int i = 0; i < 4; i++)
                Assert.Equal(81, chart.Series[i].Points.Count);
            // At x=20 the space term is 0.4pi, half the phase gap per unit length times 20. The
            // time term at t=3 is 0.075pi.
            AssertPoint(chart.Series[3].Points[80], 20, 2 * Math.Cos(0.4 * Math.PI - 0.075 * Math.PI));
            // The sum never exceeds the envelope's magnitude at any point. The 1e-9 margin covers
            // rounding.
            for (int i = 0; i < 81; i++)
                Assert.True(Math.Abs(chart.Series[2].Points[i].YValues[0])
                    <= Math.Abs(chart.Series[3].Points[i].YValues[0]) + 1e-9);
        }
    }
}
