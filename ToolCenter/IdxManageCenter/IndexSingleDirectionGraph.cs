/*
 * Draws a one-direction bar chart. The layout comes from IndexDirectionHistogramGraph, but the
 * axis sits 10 px above the bottom of the data area, and every bar grows upward from it whatever
 * the sign of its value. The simulated data comes from the base constructor. Draw skips the base
 * settings check and falls back to red and green when no single-direction settings exist.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.Foundation;
using BRITEZA.Foundation.Utils;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
 
    internal class IndexSingleDirectionGraph : IndexDirectionHistogramGraph
    {
        /// <summary>
        /// halfAxisHeight is set to the whole data height minus 10, so a value equal to MaxValue
        /// reaches the top of DataRect. Example: DataRect height 200 gives a maximum bar of 190 px.
        /// </summary>
        protected override void CalcArea()
        {
            TopRect = new RectangleF(rect.Left, rect.Top, rect.Width, topMargin);
            DataRect = new RectangleF(rect.Left, TopRect.Bottom + 1, rect.Width, rect.Height - TopRect.Height);

            AxisX = DataRect.Left + leftMargin;                                // 横轴 起点
            AxisY = DataRect.Bottom - 10;

            halfAxisHeight = (DataRect.Bottom - DataRect.Top) - 10;
        }

        protected override void DrawAxis()
        {
            // 画横轴
            DrawUtils.HorzLine(g, AxisX, AxisY, rect.Right, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Solid, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);

            // 画 竖轴
            DrawUtils.VertLine(g, AxisX, rect.Top, rect.Bottom, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Solid, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);
        }


        public IndexSingleDirectionGraph(Graphics graphics) : base(graphics)
        {

        }

        /// <summary>
        /// The order is background, layout, axes, then bars, so the bars are painted over the axis
        /// lines.
        /// </summary>
        public override void Draw()
        {
            float HistogramX;
            float HistogramY;
            float HistogramHeight;
            float HistogramWidth = 10;
            Color rectColor = new Color();


            FillBackground();
            CalcArea();
            DrawAxis();


            HistogramX = AxisX;

            for (int i = 0; i < data.SingleDataLength; i++)
            {
                // Example: value -3 with MaxValue 6 and halfAxisHeight 190 gives a 95 px bar that
                // rises from AxisY in the minus colour.
                HistogramHeight = (float)(Math.Abs(data[0][i]) / data.MaxValue) * halfAxisHeight;
                HistogramY = AxisY - HistogramHeight;

                if (data[0][i] > 0)
                {
                    // An empty settings list falls back to Color.Red for positive values and
                    // Color.Green for the rest.
                    if (IndexLinePropertyManager.Instance.SingleDirectionParameter.Count == 0)
                    {
                        rectColor = Color.Red;
                    }
                    else
                    {
                        rectColor = IndexLinePropertyManager.Instance.SingleDirectionParameter[0].PlusColor;
                    }
                }
                else
                {
                    if (IndexLinePropertyManager.Instance.SingleDirectionParameter.Count == 0)
                    {
                        rectColor = Color.Green;
                    }
                    else
                    {
                        rectColor = IndexLinePropertyManager.Instance.SingleDirectionParameter[0].MinusColor;
                    }
                }
                RectangleF rect = new RectangleF(HistogramX, HistogramY, HistogramWidth, HistogramHeight);
                DrawUtils.FillRect(g, rect, rectColor);
                HistogramX += step;
            }


        }
    }
}
