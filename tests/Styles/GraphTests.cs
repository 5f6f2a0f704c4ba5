/*
 * Fills the shared IndexLinePropertyManager singleton with one parameter row, paints an index
 * graph over a 400 by 300 bitmap, and checks the colour near computed pixel positions. StyleReset
 * empties that singleton before each test, because other test classes in this assembly also write
 * to it. Probes are taken as a 3 by 3 neighbourhood, which allows for a pixel of rounding in the
 * drawing.
 */
using System;
using System.Drawing;
using ToolCenter.IdxManageCenter;
using Xunit;

namespace Tests.Styles
{
    /// <summary>
    /// Shared with StyleDialogTests, whose constructor resets the same singleton.
    /// </summary>
    static class StyleReset
    {
        /// <summary>Empties the shared style parameters and restores the default coordinate system.</summary>
        public static void Clear()
        {
            IndexLinePropertyManager manager = IndexLinePropertyManager.Instance;
            manager.LineParameter.Clear();
            manager.HistogramParameter.Clear();
            manager.SingleDirectionParameter.Clear();
            manager.DoubleDirectionParameter.Clear();
            // A new CoordinateParameter stands for the default coordinate system.
            manager.CoordinateParameter = new CoordinateParameter();
        }
    }

    public class GraphTests
    {
        private const int Width = 400;
        private const int Height = 300;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test paints on a fresh bitmap.
        /// </summary>
        private readonly Bitmap bitmap = new Bitmap(Width, Height);
        private readonly IndexLinePropertyManager manager = IndexLinePropertyManager.Instance;

        public GraphTests()
        {
            StyleReset.Clear();
        }

        /// <summary>True when the pixel or one of its eight neighbours has the colour.</summary>
        private bool ColourNear(float x, float y, Color color)
        {
            // Coordinates are rounded before the offsets are added. A probe within one pixel of
            // the edge would make GetPixel throw.
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    // Colours are compared through ToArgb, because Color equality also compares
                    // how the colour was named.
                    if (bitmap.GetPixel((int)Math.Round(x) + dx, (int)Math.Round(y) + dy).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Draws the graph made on the bitmap's graphics over the whole bitmap.</summary>
        private void Paint(Func<Graphics, BRITEZA.Foundation.GDI.BaseGraph> make)
        {
            // The Graphics is disposed after drawing, and the painted pixels stay in the bitmap.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                BRITEZA.Foundation.GDI.BaseGraph graph = make(g);
                // The area has to be set before Draw, and it spans the whole bitmap.
                graph.Area = new Rectangle(0, 0, Width, Height);
                graph.Draw();
            }
        }

        [Fact]
        public void LineGraphDrawsEachSineHalfInItsColour()
        {
            manager.LineParameter.Add(new LineParameter { IndexName = "MA", PlusColor = Color.Yellow, MinusColor = Color.Blue, LineWidth = 1, LineStyle = LineStyle.Curve });
            Paint(g => new IndexLineGraph(g));
            // One line: its band centre is halfway down the area below the 30-pixel title, 31 + 270 / 2.
            float centre = 31 + 135;
            // Traced: x = 30 + 50 + 10 = 90 and y = 166 + 15 = 181. The second probe is at x 190
            // and y 151.
            Assert.True(ColourNear(30 + 90 / 1.8f + 10, centre + 15, Color.Blue));
            Assert.True(ColourNear(30 + 270 / 1.8f + 10, centre - 15, Color.Yellow));
            Assert.True(ColourNear(20, 200, Color.Black));
        }

        [Fact]
        public void DirectionHistogramHangsNegativeBarsBelowTheAxis()
        {
            manager.DoubleDirectionParameter.Add(new DoubleDirectionParameter { IndexName = "MA", PlusColor = Color.Yellow, MinusColor = Color.Blue });
            Paint(g => new IndexDirectionHistogramGraph(g));
            // Values 3 and 11 of the first series are +100 and -100, the largest: full half bars.
            float half = (Height - 30) / 2f;
            // With 270 pixels below the title, half is 135 and the axis sits at y 166. The bars
            // probed are at x 95 and x 255.
            float axis = 31 + half;
            Assert.True(ColourNear(30 + 20 * 3 + 5, axis - half / 2, Color.Yellow));
            Assert.True(ColourNear(30 + 20 * 11 + 5, axis + half / 2, Color.Blue));
        }

        [Fact]
        public void SingleDirectionGraphRaisesEveryBarFromTheBottom()
        {
            manager.SingleDirectionParameter.Add(new SingleDirectionParameter { IndexName = "MA", PlusColor = Color.Yellow, MinusColor = Color.Blue });
            Paint(g => new IndexSingleDirectionGraph(g));
            // The axis is at y 291 and a full bar is 260 pixels, so both probes sit at y 161,
            // above the axis for either sign.
            float axis = Height - 9;
            float full = Height - 30 - 10;
            Assert.True(ColourNear(30 + 20 * 3 + 5, axis - full / 2, Color.Yellow));
            Assert.True(ColourNear(30 + 20 * 11 + 5, axis - full / 2, Color.Blue));
        }
    }
}
