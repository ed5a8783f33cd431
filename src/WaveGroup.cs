using System;
using System.Threading.Tasks;
using System.Windows.Forms.DataVisualization.Charting;

namespace ClassLibraryWave
{
    public class WaveGroup : MarchingWave
    {
        private double[] z1, z2, z3;

        /// <summary>
        /// Relative offsets of the second wave's wavenumber and frequency. The two waves beat into
        /// groups.
        /// </summary>
        private double dk = 0.2, dw = 0.2;

        public override void Set(double waveH, double waveL, double waveT, double waveDepth,
            int nPoint = 40, int nWave = 8)	// overriding superclass's Set function
        {
            base.Set(waveH, waveL, waveT, waveDepth, nPoint, nWave);

            // The component arrays must match the base profile length, or Calc would index past
            // them.
            z1 = new double[nPoint * nWave + 1];
            z2 = new double[nPoint * nWave + 1];
            z3 = new double[nPoint * nWave + 1];  // Set 특성
        }

        public override void Calc(double t)                  // overriding
        {
            // Arrays are sized again from NPoint and NWave, so changing those properties before
            // Calc changes the profile length.
            nPoint = NPoint;
            nWave = NWave;

            this.t = t;
            int nPWP = nPoint * nWave + 1;

            x = new double[nPWP];
            z = new double[nPWP];
            z1 = new double[nPWP];
            z2 = new double[nPWP];
            z3 = new double[nPWP];   // 배열 변수 차원
            // 데이터 생산 "수학적 모델" "producer of data"


            double dx = L / nPoint; // wave length / point number

            for (int i = 0; i < nPWP; i++)   // for (x=0; x < waveLength; x++)
            {
                x[i] = dx * i;
                z1[i] = a * Math.Cos(k * x[i] - w * t);  // Marching 파랑
                z2[i] = a * Math.Cos(k * (1 + dk) * x[i] - w * (1 + dw) * t);
                // The sum of two close cosines equals 2a times a slow cosine of half the
                // differences, and z3 traces that slow cosine.
                z[i] = z1[i] + z2[i];
                // Envelope wavenumber is k*dk/2, or 0.1k, so its period is 10L, which is longer
                // than the 8L drawn by default.
                z3[i] = 2 * a * Math.Cos(k * dk / 2 * x[i] - w * dw / 2 * t);  // envelope
            }
        }

        public override void Show(Chart chart1)			// overriding
        {
            // Uses nPoint and nWave as last set by Calc, so Show must follow Calc.
            int nPWP = nPoint * nWave + 1;   // Series's array index         

            chart1.Series[0].Points.Clear();  // A right heading wave
            for (int i = 0; i < nPWP; i++)  
            {
                // The components are offset by 3H and 2H so they stack above the sum without
                // overlapping. Series 0 to 3 must exist.
                chart1.Series[0].Points.AddXY(x[i], z1[i] + 3 * H);  // Series[0].Points
            }

            chart1.Series[1].Points.Clear();
            for (int i = 0; i < nPWP; i++)  
            {
                chart1.Series[1].Points.AddXY(x[i], z2[i] + 2 * H);
            }

            chart1.Series[2].Points.Clear();
            for (int i = 0; i < nPWP; i++)
            {
                chart1.Series[2].Points.AddXY(x[i], z[i]);
            }

            chart1.Series[3].Points.Clear();
            for (int i = 0; i < nPWP; i++)
            {
                chart1.Series[3].Points.AddXY(x[i], z3[i]);
            }

        }
    }
}
