using System;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>Bars (open, high, low, close) for the K-line style preview.</summary>
    internal class IndexLineData
    {
        private float[] open;
        private float[] high;
        private float[] low;
        private float[] close;

        /// <summary>
        /// Fills 60 bars whose close swings on a sine around 10; every third bar falls (opens
        /// above its close).
        /// </summary>
        public void MakeSimulationData()
        {
            const int count = 60;
            open = new float[count];
            high = new float[count];
            low = new float[count];
            close = new float[count];
            for (int i = 0; i < count; i++)
            {
                float mid = 10f + 3f * (float)Math.Sin(i * Math.PI / 15);
                float half = i % 3 == 0 ? -0.4f : 0.4f;
                open[i] = mid - half;
                close[i] = mid + half;
                high[i] = mid + 0.8f;
                low[i] = mid - 0.8f;
            }
        }
    }
}
