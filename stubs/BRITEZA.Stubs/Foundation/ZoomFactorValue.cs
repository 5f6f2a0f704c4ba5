// Stand-in for the maker's K-line zoom table (BRITEZA.Foundation.GDI.ZoomFactorValue): bar pitch and
// candle width for each zoom step.
namespace BRITEZA.Foundation.GDI
{
    public class ZoomFactorItem
    {
        public ZoomFactorItem(int spaceWidth, int candleWidth)
        {
            SpaceWidth = spaceWidth;
            CandleWidth = candleWidth;
        }

        /// <summary>Distance from one bar to the next, in eighths of a pixel.</summary>
        public int SpaceWidth { get; private set; }

        /// <summary>Width of a candle body in pixels (odd, so the wick sits in the middle).</summary>
        public int CandleWidth { get; private set; }
    }

    /// <summary>
    /// Zoom steps from the densest (eight bars a pixel) to the widest (16 pixels a bar), ascending.
    /// Step 20, where the signal graph starts, puts a bar every 8 pixels.
    /// </summary>
    public class ZoomFactorValue
    {
        private static readonly int[,] steps =
        {
            { 1, 1 }, { 2, 1 }, { 3, 1 }, { 4, 1 }, { 5, 1 }, { 6, 1 }, { 7, 1 }, { 8, 1 },
            { 12, 1 }, { 16, 1 }, { 20, 1 }, { 24, 1 }, { 28, 1 }, { 32, 3 }, { 36, 3 }, { 40, 3 },
            { 44, 3 }, { 48, 3 }, { 52, 5 }, { 56, 5 }, { 64, 5 }, { 72, 7 }, { 80, 7 }, { 96, 9 },
            { 112, 11 }, { 128, 13 }
        };

        public ZoomFactorItem this[int index]
        {
            get { return new ZoomFactorItem(steps[index, 0], steps[index, 1]); }
        }

        public int Count
        {
            get { return steps.GetLength(0); }
        }
    }
}
