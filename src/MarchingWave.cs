using System;
using System.Threading.Tasks;
using System.Windows.Forms.DataVisualization.Charting;

namespace ClassLibraryWave
{
    public class MarchingWave : Wave
    {
        public override void Set(double waveH, double waveL, double waveT,
                double waveDepth, int nPoint = 40, int nWave = 2 )	 // overriding
        {
            H = waveH;
            L = waveL;
            T = waveT;
            d = waveDepth;
            this.nPoint = nPoint;
            this.nWave = nWave;
            
            // step ① 진폭, 파수, 주파수 정의
            a = 0.5 * H;
            k = 2 * Math.PI / L;
            w = 2 * Math.PI / T;

            // 초기 시간
            t = 0;

            // step ② 파형의 계산			경계면(jagged, wavelet)의 points 수
            x = new double[nPoint * nWave + 1];
            z = new double[nPoint * nWave + 1];
        }

        public override void Calc(double t)				// overloading / polymorphism
        {
            this.t = t;
            // With L=10 and nPoint=40, dx=0.25.
            double dx = L / nPoint;

            for (int i = 0; i < nPoint * nWave + 1; i++)   // for (x=0; x < waveLength; x++)
            {
                x[i] = i * dx;
                // The minus sign in k*x-w*t makes the crest move toward +x as t grows.
                z[i] = a * Math.Cos(k * x[i] - w * t);
            }
        }

        
        public override void Show(Chart chart1)	       // overriding
        {
            chart1.Series[0].Points.Clear();  // A right heading wave
            for (int i = 0; i < nPoint*nWave + 1; i++)
            {
                chart1.Series[0].Points.AddXY(x[i], z[i]);
            }
        }
        

        public override void SetTraj(double x0 = 0.25, int nTraj = 5)	// overriding
        {
            // 파·입자 위치 초기화
            this.x0 = x0 * L;   // internal class variable x0
            NTraj = nTraj;

            // 차원 선언	z0, xt, zt
            z0 = new double[nTraj];
            xt = new double[nTraj];
            zt = new double[nTraj];

            // 수중 입자의 초기 위치
            for (int i = 0; i < nTraj; i++)
            {
                // Particle rest depths are evenly spaced from the surface to the bed. With d=8 and
                // nTraj=5 they are 0, -2, -4, -6, -8. A single particle rests at the surface.
                z0[i] = -i * d / Math.Max(nTraj - 1, 1);
            }
        }

        public override void CalcTraj(double t)		// overriding
        {
            // 수중 입자의 시간에 따른 이동 궤적의 근사식
            for (int i = 0; i < NTraj; i++)
            {
                // These ratios scale the orbit with depth. At z0=-d the sinh term is zero, so the
                // bed particle only moves horizontally. At the surface the vertical swing equals
                // a.
                double coshDepth = Math.Cosh(k * (z0[i] + d));
                double sinhDepth = Math.Sinh(k * (z0[i] + d));
                double sinhKd = Math.Sinh(k * d);

                xt[i] = x0 - a * coshDepth / sinhKd * Math.Sin(k * x0 - w * t);
                zt[i] = z0[i] + a * sinhDepth / sinhKd * Math.Cos(k * x0 - w * t);
            }
        }

        public override void ShowTraj(Chart chart1)	   // overriding
        {
            // 시간(t) 변화에 따라 연속적으로 이동하는 입자 위치 (xt, zt)의 궤적선

            for (int i = 0; i < NTraj; i++)  // 다중 수중입자 궤적표현
            {
                // Series 0 holds the profile, so particle i draws to series i+1. The chart needs
                // NTraj+1 series.
                chart1.Series[i + 1].Points.AddXY(xt[i], zt[i]);
                // The trail is wiped once it reaches T*10 points, so T=8 keeps at most 80 points
                // before restarting.
                if (chart1.Series[i + 1].Points.Count >= T * 10)
                    chart1.Series[i + 1].Points.Clear();
            }
        }
    }
}
