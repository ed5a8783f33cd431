// Stand-in for the Windows Forms Chart control (System.Windows.Forms.DataVisualization.Charting).
// The real control can't be had on this machine: Mono's throws on adding a Series and no NuGet
// package serves it. This keeps each series' points for real and draws nothing.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
    }

    public class Series
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
