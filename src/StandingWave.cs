/*
 * Adds two equal cosine waves travelling in opposite directions to form a standing wave. Set must
 * run first to size every array, then Calc fills them for time t, and Show draws chart series 0 to
 * 2.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms.DataVisualization.Charting;

namespace ClassLibraryWave
{
    public class StandingWave : MarchingWave
    { 
        private double[] z1, z2;

        public override void Set(double waveH, double waveL, double waveT, double waveDepth,
              int nPoint = 40, int nWave = 4)
        {
            // base.Set fixes a, k and w and sizes x and z; with the defaults of nPoint=40 and
            // nWave=4, each array holds 161 points.
            base.Set(waveH, waveL, waveT, waveDepth, nPoint, nWave);

            z1 = new double[nPoint * nWave + 1];
            z2 = new double[nPoint * nWave + 1];   // Set 특성
        }

        public override void Calc(double t)
        {
            this.t = t;

            double dx = L / nPoint; // wave length / point number
   
            for (int i = 0; i < nPoint * nWave + 1; i++)   // for (x=0; x < waveLength; x++)
            {
                x[i] = dx * i;
                z1[i] = a * Math.Cos(k * x[i] - w * t);
                // Negating k makes this wave travel toward negative x.
                z2[i] = a * Math.Cos(-k * x[i] - w * t);
                // The sum equals 2a·cos(kx)·cos(wt), so at x=L/4 (i=10 when nPoint=40) it stays 0,
                // while at x=0 and t=0 it reaches 2a=H.
                z[i] = z1[i] + z2[i];
            }
        }
        public override void Show(Chart chart1)
        {
            chart1.Series[0].Points.Clear();  // A right heading wave
            for (int i = 0; i < nPoint * nWave + 1; i++)
            {
                // The 3H and 2H offsets lift the two component waves above the summed curve so the
                // three don't overlap.
                chart1.Series[0].Points.AddXY(x[i], z1[i] + 3 * H);  // Series[0].Points
            }

            chart1.Series[1].Points.Clear();
            for (int i = 0; i < nPoint * nWave + 1; i++)
            {
                chart1.Series[1].Points.AddXY(x[i], z2[i] + 2 * H);
            }

            chart1.Series[2].Points.Clear();
            for (int i = 0; i < nPoint * nWave + 1; i++)
            {
                chart1.Series[2].Points.AddXY(x[i], z[i]);
            }
        }
    }
}
