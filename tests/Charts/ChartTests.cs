/*
 * Renders the chart controls into bitmaps and checks them pixel by pixel. The pie test works out
 * each slice's middle angle and samples the colour there. The bar test measures bar heights by
 * scanning up for the first dark pixel. The table test draws the expected percentage on its own
 * and compares that strip. Every test uses the Sample item, whose sides total 300 and 240, so 540
 * together.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIns;
using Xunit;

namespace Tests.Charts
{
    public class ChartTests
    {
        // Buy 120 80 60 40 (total 300), sell 30 50 70 90 (total 240).
        static ZJFlowItem Sample()
        {
            // The two sides have different totals, so the bar ratio 240/300 differs from 1, and
            // the table shares 120/300 = 40.00% and 30/240 = 12.50% differ from each other.
            return new ZJFlowItem { Btdds = 120, Bdds = 80, Bzds = 60, Bxds = 40, Stdds = 30, Sdds = 50, Szds = 70, Sxds = 90 };
        }

        /// <summary>
        /// Captures the whole control at its current size, so bitmap pixels use the control's own
        /// coordinates; the caller disposes the bitmap.
        /// </summary>
        static Bitmap Draw(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        [Fact]
        public void PieSlicesFollowTheAmountsClockwiseFromTwelveWithSellExtraLargeFirst()
        {
            using (var pie = new PieGragh { Size = new Size(250, 238), Item = Sample() })
            using (var bmp = Draw(pie))
            {
                // 250 x 238: the pie is the square at (6, 5) with side 228.
                float[] amounts = { 30, 50, 70, 90, 40, 60, 80, 120 };
                Color[] colors = { ZJFlow.scolors[3], ZJFlow.scolors[2], ZJFlow.scolors[1], ZJFlow.scolors[0],
                                   ZJFlow.bcolors[0], ZJFlow.bcolors[1], ZJFlow.bcolors[2], ZJFlow.bcolors[3] };
                // In GDI+ angles run clockwise from the positive x axis, because y grows downward,
                // so -90 degrees is twelve o'clock.
                float start = -90;
                for (int i = 0; i < amounts.Length; i++)
                {
                    // Each slice's share is taken of 540, the sum of both sides; the first amount,
                    // 30, sweeps 20 degrees, so its middle lies at -80 degrees.
                    float sweep = 360 * amounts[i] / 540;
                    double a = (start + sweep / 2) * Math.PI / 180;
                    // Samples 70 pixels out from the centre (120, 119) of the 228 square, well
                    // inside its 114 radius; for the first slice the int casts truncate 12.2 and
                    // -68.9, giving the point (132, 51).
                    Color seen = bmp.GetPixel(120 + (int)(70 * Math.Cos(a)), 119 + (int)(70 * Math.Sin(a)));
                    Assert.Equal(colors[i].ToArgb(), seen.ToArgb());
                    start += sweep;
                }
            }
        }

        [Fact]
        public void PieOfAnItemWithNoTradesDrawsLikeNoItem()
        {
            // A pie with no item gives the baseline bitmap; the item whose eight amounts are all
            // zero must match it in every pixel.
            using (var pie = new PieGragh { Size = new Size(250, 238) })
            using (var empty = Draw(pie))
            {
                pie.Item = new ZJFlowItem();
                using (var bmp = Draw(pie))
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            Assert.Equal(empty.GetPixel(x, y).ToArgb(), bmp.GetPixel(x, y).ToArgb());
            }
        }

        static int BarHeight(Bitmap bmp, int x, int bottom)
        {
            // Starts on the row just above bottom and climbs while pixels are brighter than 0.05,
            // so the result counts bright rows up to the first dark one or the top; a bar filling
            // y 10 to 169 with a dark pixel at y 9 gives 170 - 1 - 9 = 160.
            int y = bottom - 1;
            while (y >= 0 && bmp.GetPixel(x, y).GetBrightness() > 0.05) y--;
            return bottom - 1 - y;
        }

        [Fact]
        public void BarsStandInTheRatioOfTheSideTotals()
        {
            // 200 x 200: bars 160 high from y 10 to 170, centred at x 62 (buy) and 137 (sell).
            using (var bars = new ZXGragh { Size = new Size(200, 200), Item = Sample() })
            {
                using (var bmp = Draw(bars))
                {
                    // The larger side, buy at 300, sets the full 160; each range allows 4 pixels
                    // for edges and rounding.
                    Assert.InRange(BarHeight(bmp, 62, 170), 156, 160);
                    Assert.InRange(BarHeight(bmp, 137, 170), 124, 128); // 240 / 300 of 160
                }
                var i = Sample();
                // Swapping every buy amount with its sell counterpart must swap the two heights,
                // so the scale follows the larger total rather than a fixed side.
                bars.Item = new ZJFlowItem { Btdds = i.Stdds, Bdds = i.Sdds, Bzds = i.Szds, Bxds = i.Sxds, Stdds = i.Btdds, Sdds = i.Bdds, Szds = i.Bzds, Sxds = i.Bxds };
                using (var bmp = Draw(bars))
                {
                    Assert.InRange(BarHeight(bmp, 62, 170), 124, 128);
                    Assert.InRange(BarHeight(bmp, 137, 170), 156, 160);
                }
            }
        }

        [Fact]
        public void TableGivesEachRowItsShareOfItsOwnSideTotal()
        {
            using (var table = new WordDetail { Item = Sample() })
            using (var bmp = Draw(table))
            {
                // First buy row: 120 of 300; first sell row: 30 of 240.
                AssertTextAt(table, bmp, "40.00%", 5);
                // Sell rows begin in the lower half, so the first one is sampled half the table
                // height down.
                AssertTextAt(table, bmp, "12.50%", table.Height / 2 + 5);
            }
        }

        // The strip at the right end of the row at y must look exactly like the text alone.
        static void AssertTextAt(Control c, Bitmap drawn, string text, int y)
        {
            using (var expected = new Bitmap(c.Width, c.Height))
            using (var g = Graphics.FromImage(expected))
            {
                g.Clear(c.BackColor);
                // With Far alignment the point marks the right edge of the text, 5 pixels in from
                // the control's edge; the strip compared also includes the background around the
                // text, so stray marks there fail too.
                g.DrawString(text, c.Font, Brushes.White, new PointF(c.Width - 5, y), new StringFormat { Alignment = StringAlignment.Far });
                for (int x = c.Width - 90; x < c.Width - 2; x++)
                    for (int j = y; j < y + c.Font.Height; j++)
                        Assert.Equal(expected.GetPixel(x, j).ToArgb(), drawn.GetPixel(x, j).ToArgb());
            }
        }
    }
}
