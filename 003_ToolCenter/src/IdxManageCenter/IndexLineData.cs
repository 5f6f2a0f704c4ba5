using System;
using System.Linq;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>Bars (open, high, low, close) for the K-line style preview.</summary>
    internal class IndexLineData
    {
        public float[] Open { get; private set; }
        public float[] High { get; private set; }
        public float[] Low { get; private set; }
        public float[] Close { get; private set; }

        public int Length
        {
            get { return Close.Length; }
        }

        /// <summary>
        /// Fills 60 bars whose close swings on a sine around 10; every third bar falls (opens
        /// above its close), so both candle colours show.
        /// </summary>
        public void MakeSimulationData()
        {
            const int count = 60;
            Open = new float[count];
            High = new float[count];
            Low = new float[count];
            Close = new float[count];
            for (int i = 0; i < count; i++)
            {
                float mid = 10f + 3f * (float)Math.Sin(i * Math.PI / 15);
                float half = i % 3 == 0 ? -0.4f : 0.4f;
                Open[i] = mid - half;
                Close[i] = mid + half;
                High[i] = mid + 0.8f;
                Low[i] = mid - 0.8f;
            }
        }

        public float MaxValue()
        {
            return High.Max();
        }

        public float MinValue()
        {
            return Low.Min();
        }
    }
}
