/*
 * Draws a two-direction bar chart for the first data series. Positive values rise above a
 * horizontal axis set at mid-height of the data area, and other values hang below it. The
 * constructor fills the data with simulated values. Draw fills the background, checks the
 * double-direction settings, lays out the areas, draws the axes and then one bar per value, using
 * colours from IndexLinePropertyManager.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BRITEZA.Foundation;
using BRITEZA.Foundation.Log;
using BRITEZA.Foundation.GDI;
using BRITEZA.Foundation.Utils;
using BRITEZA.Foundation.Windows;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
    internal class IndexDirectionHistogramGraph : BaseGraph
    {
        protected RectangleF TopRect;
        protected RectangleF DataRect;

        protected float AxisX;
        protected float AxisY;
        protected float halfAxisHeight;

        protected float topMargin = 30f;
        protected float leftMargin = 30f;
        
        /// <summary>
        /// Distance between the left edges of neighbouring bars; with a bar width of 10 this leaves
        /// a 10 px gap.
        /// </summary>
        protected float step = 20f;

        protected IndexHistogramData data = new IndexHistogramData();

        public IndexDirectionHistogramGraph(Graphics graphics) : base(graphics)
        {
            data.MakeSimulationData();
        }

        /// <summary>
        /// Splits rect into a 30 px title strip and the data area beneath it, and puts the axis at
        /// half the data height. Example: rect top 0 and height 231 give DataRect top 31, height
        /// 201, AxisY 131.5 and halfAxisHeight 100.5.
        /// </summary>
        protected virtual void CalcArea()
        {
            TopRect = new RectangleF(rect.Left, rect.Top, rect.Width, topMargin);
            DataRect = new RectangleF(rect.Left, TopRect.Bottom + 1, rect.Width, rect.Height - TopRect.Height);

            AxisX = DataRect.Left + leftMargin;                                // 横轴 起点
            AxisY = DataRect.Height / 2 + DataRect.Top;
            
            halfAxisHeight = DataRect.Height / 2;
        }

        protected virtual void DrawAxis()
        {           
            // 画横轴
            DrawUtils.HorzLine(g, AxisX, AxisY, rect.Right, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Solid, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);

            // 画 竖轴
            DrawUtils.VertLine(g, AxisX, rect.Top, rect.Bottom, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Solid, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);
        }

        protected void SetData()
        {
            data.MakeSimulationData();
        }

        protected void FillBackground()
        {
            DrawUtils.FillRect(g, rect, IndexLinePropertyManager.Instance.CoordinateParameter.CoordinateBackgroundColor);
        }

        /// <summary>
        /// When this returns false, Draw stops right after the background fill. Entry 0 of the list
        /// supplies the bar colours.
        /// </summary>
        protected virtual bool CheckSetInfo() 
        {
            if (IndexLinePropertyManager.Instance.DoubleDirectionParameter == null || IndexLinePropertyManager.Instance.DoubleDirectionParameter.Count == 0)
            {
                return false;
            }
            return true;
        }

        public override void Draw()
        {
            FillBackground();
            if (!this.CheckSetInfo()) 
            {
                return;
            }
            
            CalcArea();
            DrawAxis();

            float HistogramX = AxisX;
            float HistogramY;
            float HistogramWidth = 10;
            Color rectColor = new Color();

            for (int i = 0; i < data.SingleDataLength; i++)
            {
                // A value equal to data.MaxValue spans halfAxisHeight. Example: value -3 with
                // MaxValue 6 and halfAxisHeight 100 gives a 50 px bar that starts at AxisY and
                // extends downward.
                float HistogramHeight = (float)(Math.Abs(data[0][i]) / data.MaxValue) * halfAxisHeight;

                // Zero goes to the else branch and yields a zero-height bar in the minus colour.
                if (data[0][i] > 0)
                {
                    HistogramY = AxisY - HistogramHeight;
                    rectColor = IndexLinePropertyManager.Instance.DoubleDirectionParameter[0].PlusColor;
                }
                else
                {
                    HistogramY = AxisY;
                    rectColor = IndexLinePropertyManager.Instance.DoubleDirectionParameter[0].MinusColor;
                }

                
                RectangleF rect = new RectangleF(HistogramX, HistogramY, HistogramWidth, HistogramHeight);
                DrawUtils.FillRect(g, rect, rectColor);
                HistogramX += step;
            }
        }

    }
}
