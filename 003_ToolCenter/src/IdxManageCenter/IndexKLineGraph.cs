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
    /// <summary>
    /// 使用 BaseGraph 为基类制作的 K 线图Graph   
    /// 
    /// </summary>
    internal class IndexKLineGraph : BaseGraph
    {
        /// <summary>
        /// Simulated series used only for preview.
        /// </summary>
        private IndexLineData data = new IndexLineData();
        private float halfCandleWidth = 5f;
        private float candleWidth = 10f;

        public IndexKLineGraph(Graphics graphics) : base(graphics)
        {
            // The data is regenerated again on every Draw, so this first set is replaced before it
            // is ever shown.
            this.data.MakeSimulationData();
        }

        public override void Draw()
        {
            this.SetData();
            this.FillBackground();
            this.DrawCandle();
        }

        private void SetData()
        {
            this.data.MakeSimulationData();
        }

        private void FillBackground()
        {
            DrawUtils.FillRect(g, rect, IndexLinePropertyManager.Instance.CoordinateParameter.CoordinateBackgroundColor);
        }

        /// <summary>
        /// Draws each bar as a wick from high to low and a body from open to close, in the first
        /// HistogramParameter entry's plus colour when it closes up and its minus colour otherwise.
        /// The price range fills the area between a 30-pixel top strip and a 10-pixel bottom gap.
        /// </summary>
        public void DrawCandle()
        {
            if (IndexLinePropertyManager.Instance.HistogramParameter.Count == 0)
            {
                return;
            }
            HistogramParameter colors = IndexLinePropertyManager.Instance.HistogramParameter[0];
            float max = data.MaxValue();
            float top = rect.Top + 30f;
            float scale = (rect.Bottom - 10f - top) / (max - data.MinValue());
            float Y(float price) => top + (max - price) * scale;

            float x = rect.Left + 30f + halfCandleWidth;
            for (int i = 0; i < data.Length; i++)
            {
                Color color = data.Close[i] > data.Open[i] ? colors.PlusColor : colors.MinusColor;
                using (Pen pen = new Pen(color))
                {
                    g.DrawLine(pen, x, Y(data.High[i]), x, Y(data.Low[i]));
                }
                float body = System.Math.Min(Y(data.Open[i]), Y(data.Close[i]));
                DrawUtils.FillRect(g, new RectangleF(x - halfCandleWidth, body, candleWidth, System.Math.Abs(Y(data.Open[i]) - Y(data.Close[i]))), color);
                x += candleWidth + halfCandleWidth;
            }
        }

    }
}
