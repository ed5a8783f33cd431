using System.Windows.Forms.DataVisualization.Charting;

namespace ClassLibraryWave
{
    /// <summary>
    /// Base for every wave type. It holds height H, length L, period T and depth d, plus the
    /// derived amplitude a, wavenumber k and angular frequency w. Every subclass follows Set, then
    /// Calc, then Show.
    /// </summary>
    public abstract class Wave       // abstract : 공통된 부분만 있는 Wave class 를 추상 클래스로 선언
    {
        protected double H, L, T, d, a, k, w, t, x0; // protected : Wave class obj.x， obj.y 형태로 외부에서 사용할 수 없고 
        protected double[] z0, x, z, xt, zt;         // 상속받은 derived class 에서만 사용 가능
        /// <summary>
        /// nPoint is samples per wavelength and nWave is wavelengths drawn, so each profile holds
        /// nPoint*nWave+1 points.
        /// </summary>
        protected int nPoint, nWave, nTraj;

        // public : 멤버 변수 nTraj 를 NTraj 로 변경 가능
        public int NTraj { get { return nTraj; } set { nTraj = value; } }
        public int NWave { get { return nWave; } set { nWave = value; } }
        public int NPoint { get { return nPoint; } set { nPoint = value; } }

        // The derived class of the Wave class can inherit about abstract 
        // abstract method 선언 --> derived class 에서 반드시 overriding 해야 한다 
        public abstract void Set(double waveH, double waveL, double waveT,
            double waveDepth, int nPoint, int nWave);
        public abstract void Calc(double t);
        public abstract void Show(Chart chart1);

        public abstract void ShowTraj(Chart chart1);
        /// <summary>
        /// x0 is given as a fraction of L, not as a distance.
        /// </summary>
        public abstract void SetTraj(double x0, int nTraj);
        public abstract void CalcTraj(double t);
    }
}
