/*
 * Draws a per-period chart from a ProfitStatistic, with two bar series above and below a central
 * horizontal axis and three polylines on a shared symmetric scale. Draw does nothing unless active
 * is set; otherwise it derives maxima, minima and four tick label arrays from the data and stops
 * if any scale maximum is zero. Only then does it lay out a 30 pixel title strip and the graph
 * area and paint the background, title, axes, labels, bars and lines, in that order. Data must be
 * assigned before an active Draw, because CalcData reads it without a null check. Everything is
 * recomputed from the current data and rect on every Draw.
 */
using System;
using System.Drawing;
using BRITEZA.Foundation.GDI;
using BRITEZA.Foundation.Common;
using BRITEZA.Foundation.Utils;
using BRITEZA.CoreManagement;

namespace ToolCenter.SignalDistributing
{
    class YieldGraph : BaseGraph
    {
        /// <summary>
        /// Set only through Data. DataLength comes from ProportionOfBest, and every other series is
        /// indexed up to that length.
        /// </summary>
        private ProfitStatistic data = null;
        private string Title = "收益率分布";
        private int DataLength = 0;
        private float MinProportionOfBest = 0;
        private float MaxProportionOfBest = 0;
        private float MinProportionOfWorst = 0;
        private float MaxProportionOfWorst = 0;
        private float MaxAvgProfit = 0;
        private float MinAvgProfit = 0;
        private float MaxAvgLoss = 0;
        private float MinAvgLoss = 0;
        private float MaxAvgResult = 0;
        private float MinAvgResult = 0;
        private float MaxAvgValue = 0;
        private float MinAvgValue = 0;
        private float MaxAvgAbsValue = 0;
        /// <summary>
        /// Sets the number of tick labels per half-axis. It sizes the four label arrays and divides
        /// the label spacing.
        /// </summary>
        private int AxisValueCount = 5;
        /// <summary>
        /// Gives the pixel distance that a full-scale value reaches from the horizontal axis.
        /// </summary>
        private float AxisYHalfHeight = 0;
        private RectangleF TitleRect;
        private RectangleF GraphRect;
        private float AxisX;
        private float AxisY;
        private float AxisX0;
        /// <summary>
        /// The left arrays label the two bar series, and the right arrays label the average lines
        /// from plus to minus MaxAvgAbsValue.
        /// </summary>
        private float[] AxisValueLup;
        private float[] AxisValueLdown;
        private float[] AxisValueRup;
        private float[] AxisValueRdown;

        public ProfitStatistic Data
        {
            set
            {
                this.data = value;
            }
        }

        public YieldGraph(Graphics graphics)
            : base(graphics)
        {
            active = false;
            AxisValueLdown = new float[AxisValueCount];
            AxisValueLup = new float[AxisValueCount];
            AxisValueRdown = new float[AxisValueCount];
            AxisValueRup = new float[AxisValueCount];
        }

        /// <summary>
        /// Sorts a copy so the caller's array keeps its order, then takes the first element as the
        /// minimum and the last as the maximum. A null array leaves Max and Min unchanged, so the
        /// values from the previous Draw stay in place.
        /// </summary>
        private void GetMaxMinValue(float[] ArrValues, ref float Max, ref float Min)
        {
            if (ArrValues == null)
            {
                return;
            }

            float[] Arr = new float[ArrValues.Length];
            Array.Copy(ArrValues, Arr, ArrValues.Length);

            Array.Sort(Arr);
            Min = Arr[0];
            Max = Arr[Arr.Length - 1];

            return;
        }

        /// <summary>
        /// Fills evenly spaced ticks that end at MaxValue. For example, MaxValue 10 with 5 slots
        /// gives 2, 4, 6, 8, 10. A zero maximum leaves the array as it was.
        /// </summary>
        private void GetAxisValue(float MaxValue, ref float[] ArrValues)
        {
            if (MaxValue == 0 || ArrValues == null)
            {
                return;
            }

            float ValueSpan = MaxValue / ArrValues.Length;

            for (int i = 0; i < ArrValues.Length; i++)
            {
                ArrValues[i] = (i + 1) * ValueSpan;
            }
        }

        /// <summary>
        /// Merges the profit, loss and result ranges into one, then keeps the larger magnitude, so
        /// all three lines share a symmetric scale. For example, a profit maximum of 3 and a loss
        /// minimum of -5 give MaxAvgAbsValue 5 and ticks from 1 to 5 on each side.
        /// </summary>
        private void GetAvgMaxMinValue()
        {
            if (MaxAvgProfit < MaxAvgLoss)
            {
                MaxAvgValue = MaxAvgLoss;
            }
            else
            {
                MaxAvgValue = MaxAvgProfit;
            }

            if (MinAvgProfit < MinAvgLoss)
            {
                MinAvgValue = MinAvgProfit;
            }
            else
            {
                MinAvgValue = MinAvgLoss;
            }

            if (MaxAvgValue < MaxAvgResult)
            {
                MaxAvgValue = MaxAvgResult;
            }

            if (MinAvgValue > MinAvgResult)
            {
                MinAvgValue = MinAvgResult;
            }


            if (Math.Abs(MinAvgValue) < Math.Abs(MaxAvgValue))
            {
                MaxAvgAbsValue = Math.Abs(MaxAvgValue);
            }
            else
            {
                MaxAvgAbsValue = Math.Abs(MinAvgValue);
            }
        }

        private void CalcData()
        {
            DataLength = data.ProportionOfBest.Length;

            GetMaxMinValue(data.ProportionOfBest, ref MaxProportionOfBest, ref MinProportionOfBest);
            GetMaxMinValue(data.ProportionOfWorst, ref MaxProportionOfWorst, ref MinProportionOfWorst);
            GetMaxMinValue(data.AverageLoss, ref MaxAvgLoss, ref MinAvgLoss);
            GetMaxMinValue(data.AverageProfit, ref MaxAvgProfit, ref MinAvgProfit);
            GetMaxMinValue(data.AverageResult, ref MaxAvgResult, ref MinAvgResult);
            GetAvgMaxMinValue();

            GetAxisValue(MaxProportionOfBest, ref AxisValueLup);
            GetAxisValue(MaxProportionOfWorst, ref AxisValueLdown);
            GetAxisValue(MaxAvgAbsValue, ref AxisValueRup);
            // Negating the maximum makes the lower right ticks run -1 to -5 in the example above.
            GetAxisValue(-MaxAvgAbsValue, ref AxisValueRdown);
        }

        /// <summary>
        /// A zero maximum would divide by zero when scaling bars and lines, so drawing stops
        /// instead. The lines scale by their shared absolute maximum, so only that one is checked
        /// for them.
        /// </summary>
        private bool CheckCalcData()
        {
            if (MaxAvgAbsValue == 0 || MaxProportionOfBest == 0 || MaxProportionOfWorst == 0)
            {
                return false;
            }

            return true;
        }

        private void CalcArea()
        {
            // The axes are inset 50 pixels from each side, and the horizontal axis sits at the
            // vertical middle. The half-height leaves a 30 pixel margin under the title. For
            // example, with a graph top of 30 and a height of 230, AxisY is 145 and
            // AxisYHalfHeight is 85.
            TitleRect = new RectangleF(rect.Left, rect.Top, rect.Width, 30);
            GraphRect = new RectangleF(rect.Left, TitleRect.Bottom, rect.Width, rect.Height - TitleRect.Height);

            AxisX = GraphRect.Left + 50;
            AxisY = GraphRect.Top + GraphRect.Height / 2;
            AxisX0 = GraphRect.Right - 50;
            AxisYHalfHeight = AxisY - GraphRect.Top - 30;
        }

        private void DrawTitle()
        {
            Font font = new Font("宋体", 9);
            DrawUtils.DrawString(g, TitleRect, "        " + Title, font, Brushes.Cyan, Align.LEFT, Layer.TOP);
            font.Dispose();
            DrawUtils.HorzLine(g, 0, TitleRect.Bottom, TitleRect.Right, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 1);
        }

        private void DrawBoard()
        {

        }

        private void DrawAxis()
        {
            DrawUtils.HorzLine(g, AxisX, AxisY, GraphRect.Width - 50, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 1);
            DrawUtils.VertLine(g, AxisX0, GraphRect.Top, GraphRect.Bottom, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 1);
            DrawUtils.VertLine(g, AxisX, GraphRect.Top, GraphRect.Bottom, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 1);
        }

        private void DrawSingleAxisValue(float[] Values, float x, float y, bool IsUpside)
        {
            float Ypos;
            // The label span times AxisValueCount equals AxisYHalfHeight, because the graph top is
            // the title bottom. So label i lands at the height that a value of tick i reaches.
            float span = (y - 30 - TitleRect.Bottom) / AxisValueCount;
            Font font = new Font("Verdana", 8);
            // Each call writes its own zero at the axis, so the upper and lower passes on one side
            // draw it twice.
            g.DrawString("0", font, Brushes.White, x, y - 10);

            for (int i = 0; i < AxisValueCount; i++)
            {
                if (IsUpside)
                {
                    Ypos = y - (i + 1) * span - 10;
                }
                else
                {
                    Ypos = y + (i + 1) * span + 10;
                }
                g.DrawString(Values[i].ToString("f2"), font, Brushes.White, x, Ypos);
            }
            font.Dispose();
        }

        private void DrawAxisValue()
        {
            // The bar scales are labelled at the far left, and the line scale is labelled just
            // right of the right axis.
            DrawSingleAxisValue(AxisValueLup, 0, AxisY, true);
            DrawSingleAxisValue(AxisValueLdown, 0, AxisY, false);
            DrawSingleAxisValue(AxisValueRup, AxisX0 + 2, AxisY, true);
            DrawSingleAxisValue(AxisValueRdown, AxisX0 + 2, AxisY, false);
        }

        private void DrawSingleYield(float[] ArrValues, float MaxValue, bool IsUpside)
        {
            int i;
            RectangleF SquareRect;
            float x, y, width, v;
            float singlewidth = 5;

            x = AxisX;
            // Splits the space between the axes into DataLength columns with 5 pixel gaps. For
            // example, axes at 50 and 550 with 10 periods give (500 - 45) / 10 = 45.5 pixels per
            // bar.
            width = (AxisX0 - AxisX - (DataLength - 1) * singlewidth) / DataLength;

            for (i = 0; i < DataLength; i++)
            {
                // Converts the value to pixels against the series maximum. A zero result skips
                // drawing but still advances x, so later bars keep their columns.
                v = ArrValues[i] / MaxValue * AxisYHalfHeight;

                if (v == 0)
                {
                    x = x + width + singlewidth;
                    continue;
                }

                if (IsUpside)
                {
                    y = AxisY - v;
                    // An upward bar starts v pixels above the axis, while a downward bar starts at
                    // the axis. In both cases the height is v - 1.
                    SquareRect = new RectangleF(x, y, width, v - 1);
                }
                else
                {
                    SquareRect = new RectangleF(x, AxisY, width, v - 1);
                }

                if (IsUpside)
                {
                    DrawUtils.FillRect(g, SquareRect, Color.Pink);
                }
                else
                {
                    DrawUtils.FillRect(g, SquareRect, Color.Cyan);
                }
                
                x = x + width + singlewidth;
            }
        }

        /// <summary>
        /// Places one point at the left edge of each bar column. The point sits above the axis for
        /// non-negative values and below it for negative ones.
        /// </summary>
        private void DrawSingleYieldLine(float[] ArrValues, float MaxValue, Pen pen)
        {
            int i;
            float x, y, width, v;
            float singlewidth = 5;
            PointF[] points = new PointF[DataLength];

            x = AxisX;
            y = AxisY;
            width = (AxisX0 - AxisX - (DataLength - 1) * singlewidth) / DataLength;

            for (i = 0; i < DataLength; i++)
            {
                // All three branches below come out to AxisY minus the value scaled by MaxValue
                // and AxisYHalfHeight.
                v = Math.Abs(ArrValues[i] / MaxValue * AxisYHalfHeight);
                

                if (v != 0)
                {
                    if (ArrValues[i] >= 0)
                    {
                        y = AxisY - v;
                    }
                    else
                    {
                        y = AxisY + v;
                    }
                }
                else
                {
                    y = AxisY;
                }

                points[i] = new PointF(x, y);
                x = x + width + singlewidth;
            }

            // DrawLines needs at least two points, so a single period draws no line.
            if (points.Length > 1)
                g.DrawLines(pen, points);
        }

        /// <summary>
        /// Plots AverageResult in yellow with the same scale and columns as the profit and loss
        /// lines.
        /// </summary>
        private void DrawYieldAvgLine()
        {
            int i;
            float x, y, width, v1;
            // The same 5 pixel gap as the bars and other lines, so the points sit on the bar columns.
            float singlewidth = 5;
            PointF[] points = new PointF[DataLength];

            x = AxisX;
            y = AxisY;
            width = (AxisX0 - AxisX - (DataLength - 1) * singlewidth) / DataLength;

            for (i = 0; i < DataLength; i++)
            {
                if (data.AverageResult[i] > 0)
                {
                    v1 = ((data.AverageResult[i]) / MaxAvgAbsValue) * AxisYHalfHeight;
                    y = AxisY - v1;
                }
                else if(data.AverageResult[i] < 0)
                {
                    v1 = Math.Abs(data.AverageResult[i] / MaxAvgAbsValue * AxisYHalfHeight);
                    y = AxisY + v1;
                }
                else
                {
                    v1 = 0;
                    y = AxisY;
                }

                points[i] = new PointF(x, y);
                x = x + width + singlewidth;
            }

            if (points.Length > 1)
                g.DrawLines(Pens.Yellow, points);
        }

        private void DrawYield()
        {
            // The bars are drawn first, so the three lines paint over them.
            DrawSingleYield(data.ProportionOfBest, MaxProportionOfBest, true);
            DrawSingleYield(data.ProportionOfWorst, MaxProportionOfWorst, false);
            DrawSingleYieldLine(data.AverageProfit, MaxAvgAbsValue, Pens.Red);
            DrawSingleYieldLine(data.AverageLoss, MaxAvgAbsValue, Pens.Green);
            DrawYieldAvgLine();
        }

        private void FillBackground()
        {
            DrawUtils.FillRect(g, rect, Color.Black);
        }

        public override void Draw()
        {
            if (!active)
            {
                return;
            }

            // The data is recomputed on every call, so a new Data assignment shows on the next
            // Draw.
            CalcData();
            if (!CheckCalcData())
            {
                return;
            }

            // Layout and painting happen only after the check, so a zero maximum leaves the
            // surface untouched.
            CalcArea();
            FillBackground();
            DrawTitle();
            DrawAxis();
            DrawAxisValue();
            DrawYield();
        }
    }
}
