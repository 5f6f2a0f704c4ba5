/*
 * Renders a candle chart on top of BaseGraph. Each Draw regenerates simulated line data, fills the
 * area with the coordinate background colour and then calls DrawCandle. DrawCandle has an empty
 * body, so the visible result is the background fill.
 */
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
        private IndexLineData data = new IndexLineData();
        private float halfCandleWidth = 5f;
        private float candleWidth = 10f;

        public IndexKLineGraph(Graphics graphics) : base(graphics)
        {
            this.data.MakeSimulationData();
        }

        /// <summary>
        /// The order matters: the data is refreshed first and the background is painted before the
        /// candles so that it does not cover them.
        /// </summary>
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

        public void DrawCandle()
        {
        }

    }
}
