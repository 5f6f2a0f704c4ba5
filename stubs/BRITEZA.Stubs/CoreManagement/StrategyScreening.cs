// Stand-in for the maker's screening (BRITEZA.CoreManagement): a strategy's buy tree applied to the
// last daily bar of each sample stock.
using System.Collections.Generic;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    public partial interface IStrategyManager
    {
        /// <summary>The stocks whose last daily bar meets the strategy's buy tree.</summary>
        List<StockInfo> Screen(string strategyName);
    }

    public partial class StrategyManager
    {
        public List<StockInfo> Screen(string strategyName)
        {
            Strategy strategy = GetStrategyByName(strategyName);
            List<StockInfo> hits = new List<StockInfo>();
            foreach (StockInfo stock in DataSource.GetStocks(null))
            {
                BarSeries bars = DataSource.GetBars(stock, DATA_TYPE.tDAY, 0, long.MaxValue);
                bool[] holds = EvaluateNode(strategy.BuyerNode, stock, DATA_TYPE.tDAY, bars);
                if (holds.Length > 0 && holds[holds.Length - 1])
                {
                    hits.Add(stock);
                }
            }
            return hits;
        }
    }
}
