using System;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>Two series of signed values (one for each row of a double-line style) for the histogram previews.</summary>
    internal class IndexHistogramData
    {
        private double[][] series;

        public int SingleDataLength { get; private set; }

        /// <summary>The largest absolute value of all series; a bar of this size fills its half of the graph.</summary>
        public double MaxValue { get; private set; }

        public double[] this[int index]
        {
            get { return series[index]; }
        }

        /// <summary>Fills 50 values per series on sines of different periods, so bars rise and fall.</summary>
        public void MakeSimulationData()
        {
            SingleDataLength = 50;
            series = new double[2][];
            MaxValue = 0;
            for (int s = 0; s < series.Length; s++)
            {
                series[s] = new double[SingleDataLength];
                for (int i = 0; i < SingleDataLength; i++)
                {
                    series[s][i] = Math.Sin((i + 1) * Math.PI / (8 + 4 * s)) * 100;
                    MaxValue = Math.Max(MaxValue, Math.Abs(series[s][i]));
                }
            }
        }
    }
}
