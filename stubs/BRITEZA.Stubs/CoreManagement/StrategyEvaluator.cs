// Stand-in for the maker's strategy engine (BRITEZA.CoreManagement): a strategy's condition trees
// evaluated bar by bar with the formula engine, and the back-test of its buy signals by the exit rule.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    public partial interface IStrategyManager
    {
        /// <summary>Back-tests the strategy over the stocks of the industries (all when none).</summary>
        EvaluationResult Evaluate(Evaluation evaluation);
    }

    public partial class StrategyManager
    {
        /// <summary>One buy signal followed to its sale: its yield in % at each bar it was held (the
        /// last is the sale's), and 1 success, -1 failure, 0 unfinished.</summary>
        class Trade
        {
            public EvaluationStock Deal;
            public List<float> Yields = new List<float>();
            public int Outcome;
        }

        public EvaluationResult Evaluate(Evaluation evaluation)
        {
            Strategy strategy = GetStrategyByName(evaluation.StrategyName);
            List<StockInfo> stocks = DataSource.GetStocks(evaluation.IndustryList);
            List<Trade> trades = new List<Trade>();
            int inTest = 0, withSignal = 0;
            foreach (StockInfo stock in stocks)
            {
                BarSeries bars = DataSource.GetBars(stock, evaluation.DataType, 0, evaluation.EvaluateEndTime);
                int first = Array.FindIndex(bars.Dates, d => d / 10000 >= evaluation.EvaluateStartTime / 10000);
                if (first < 0)
                {
                    continue;
                }
                inTest++;
                bool[] buy = EvaluateNode(strategy.BuyerNode, stock, evaluation.DataType, bars);
                bool[] sell = EvaluateNode(strategy.SellerNode, stock, evaluation.DataType, bars);
                int before = trades.Count;
                for (int i = first; i < bars.Dates.Length; i++)
                {
                    if (buy[i])
                    {
                        trades.Add(Follow(strategy, stock, bars, i, sell));
                    }
                }
                if (trades.Count > before)
                {
                    withSignal++;
                }
            }
            EvaluationResult result = new EvaluationResult();
            result.EvaluationFeature = Feature(trades);
            result.EvaluationFeature.SelectedStockNum = stocks.Count;
            result.EvaluationFeature.StockNumInTest = inTest;
            result.EvaluationFeature.StockNumWithSignal = withSignal;
            result.EvaluationStockList = trades.Select(t => t.Deal).ToList();
            result.SignList = trades.GroupBy(t => t.Deal.BuyDate).OrderBy(g => g.Key)
                .Select(g => new EvaluationSignal { SignalDate = g.Key, Num = g.Count() }).ToList();
            result.ProfitStatistic = Statistic(trades, strategy.WinnerLoserSellerpoint.Days);
            return result;
        }

        /// <summary>Buys at bar i's close x (1 + BuyerPricePercent %), then sells on the first later bar
        /// that reaches the stop-loss (failure; first when a bar reaches both), the profit target
        /// (success), the sell tree or the holding limit (at the close; success when above the buy
        /// price). A rule set to 0 is not in force; a trade still held on the last bar is unfinished.</summary>
        static Trade Follow(Strategy strategy, StockInfo stock, BarSeries bars, int i, bool[] sell)
        {
            SellerPoint rule = strategy.WinnerLoserSellerpoint;
            float buy = bars.Close[i] * (1 + strategy.BuyerPricePercent / 100);
            float win = rule.WinnerValue > 0 ? buy * (1 + rule.WinnerValue / 100) : float.MaxValue;
            float lose = rule.LoserValue > 0 ? buy * (1 - rule.LoserValue / 100) : float.MinValue;
            Trade trade = new Trade();
            trade.Deal = new EvaluationStock { Stock = stock, BuyDate = bars.Dates[i], BuyPrice = buy };
            int last = bars.Dates.Length - 1;
            for (int j = i + 1; j <= last; j++)
            {
                float price = bars.Close[j];
                if (bars.Low[j] <= lose)
                {
                    price = lose;
                    trade.Outcome = -1;
                }
                else if (bars.High[j] >= win)
                {
                    price = win;
                    trade.Outcome = 1;
                }
                else if (sell[j] || (rule.Days > 0 && j - i >= rule.Days))
                {
                    trade.Outcome = price > buy ? 1 : -1;
                }
                trade.Yields.Add((price - buy) / buy * 100);
                if (trade.Outcome != 0)
                {
                    trade.Deal.SellDate = bars.Dates[j];
                    trade.Deal.SellPrice = price;
                    return trade;
                }
            }
            trade.Deal.SellDate = bars.Dates[last];
            trade.Deal.SellPrice = bars.Close[last];
            return trade;
        }

        /// <summary>The counts and the yields of the closed trades, rounded to 0.01 %.</summary>
        static EvaluationFeature Feature(List<Trade> trades)
        {
            List<float> closed = trades.Where(t => t.Outcome != 0).Select(t => t.Yields.Last()).ToList();
            EvaluationFeature feature = new EvaluationFeature();
            feature.TotalSignalNum = trades.Count;
            feature.SuccessSignalNum = trades.Count(t => t.Outcome == 1);
            feature.FailSignalNum = trades.Count(t => t.Outcome == -1);
            feature.UnfinishedSignalNum = trades.Count(t => t.Outcome == 0);
            feature.MaxYield = closed.Count == 0 ? float.MinValue : Round(closed.Max());
            feature.MinYield = closed.Count == 0 ? float.MaxValue : Round(closed.Min());
            feature.AverageYield = closed.Count == 0 ? 0 : Round(closed.Average());
            return feature;
        }

        static float Round(float value)
        {
            return (float)Math.Round(value, 2);
        }

        /// <summary>The trades by holding day 1 to the holding limit (or the longest holding), at
        /// least 2 days; a trade sold earlier counts with its final yield.</summary>
        static ProfitStatistic Statistic(List<Trade> trades, int days)
        {
            List<Trade> held = trades.Where(t => t.Yields.Count > 0).ToList();
            int length = Math.Max(2, days > 0 ? days : held.Select(t => t.Yields.Count).DefaultIfEmpty(0).Max());
            ProfitStatistic s = new ProfitStatistic();
            s.Count = new int[length];
            s.ProportionOfBest = new float[length];
            s.ProportionOfWorst = new float[length];
            s.AverageProfit = new float[length];
            s.AverageLoss = new float[length];
            s.AverageResult = new float[length];
            for (int d = 0; d < length && held.Count > 0; d++)
            {
                float[] yields = held.Select(t => t.Yields[Math.Min(d, t.Yields.Count - 1)]).ToArray();
                float[] ups = yields.Where(y => y > 0).ToArray();
                float[] downs = yields.Where(y => y < 0).ToArray();
                s.Count[d] = held.Count(t => t.Yields.Count > d);
                s.ProportionOfBest[d] = ups.Length * 100f / yields.Length;
                s.ProportionOfWorst[d] = downs.Length * 100f / yields.Length;
                s.AverageProfit[d] = ups.Length == 0 ? 0 : ups.Average();
                s.AverageLoss[d] = downs.Length == 0 ? 0 : downs.Average();
                s.AverageResult[d] = yields.Average();
            }
            return s;
        }

        /// <summary>Whether the tree holds on each bar of the stock's bars of the given period.</summary>
        bool[] EvaluateNode(IStrategyNode node, StockInfo stock, DATA_TYPE type, BarSeries bars)
        {
            return new TreeEvaluation(stock, type, bars, IManagementFactory.GetInstance().GetSimpleIndexManager().Resolve).Holds(node);
        }
    }

    /// <summary>
    /// A condition tree over one stock's bars: 且 holds where all children hold, 或 where any does, a
    /// logic node without children nowhere. A condition is evaluated on the bars of its own period
    /// (the editor's list 日, 周, 月, 年, 5分, 15分, 30分, 60分) and a bar takes the value of the
    /// latest of those bars dated on or before it. Its elements are formula expressions (a number
    /// is one too); its ranges N1 to N2 are the bars N1 to N2 back from the current one. A condition
    /// whose element cannot be evaluated holds nowhere.
    /// </summary>
    class TreeEvaluation
    {
        static readonly DATA_TYPE[] Periods =
        {
            DATA_TYPE.tDAY, DATA_TYPE.tWEEK, DATA_TYPE.tMONTH, DATA_TYPE.tYEAR,
            DATA_TYPE.tMIN5, DATA_TYPE.tMIN15, DATA_TYPE.tMIN30, DATA_TYPE.tMIN60
        };

        readonly StockInfo stock;
        readonly DATA_TYPE type;
        readonly BarSeries bars;
        readonly FormulaResolver resolver;
        readonly Dictionary<string, float[]> series = new Dictionary<string, float[]>();
        BarSeries own;
        DATA_TYPE ownType;

        public TreeEvaluation(StockInfo stock, DATA_TYPE type, BarSeries bars, FormulaResolver resolver)
        {
            this.stock = stock;
            this.type = type;
            this.bars = bars;
            this.resolver = resolver;
        }

        public bool[] Holds(IStrategyNode node)
        {
            bool[] result = new bool[bars.Dates.Length];
            LogicNode logic = node as LogicNode;
            if (node == null || (logic != null && logic.Children.Count == 0))
            {
                return result;
            }
            if (logic != null)
            {
                bool and = logic.NodeType == LogicNodeType.AndNode;
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = and;
                }
                foreach (IStrategyNode child in logic.Children)
                {
                    bool[] holds = Holds(child);
                    for (int i = 0; i < result.Length; i++)
                    {
                        result[i] = and ? result[i] && holds[i] : result[i] || holds[i];
                    }
                }
                return result;
            }
            ConditionNode condition = (ConditionNode)node;
            ownType = Periods[condition.DataType];
            own = ownType == type || result.Length == 0 ? bars : DataSource.GetBars(stock, ownType, 0, bars.Dates[result.Length - 1]);
            bool[] held = new bool[own.Dates.Length];
            try
            {
                for (int i = 0; i < held.Length; i++)
                {
                    held[i] = Holds(condition, i);
                }
            }
            catch (Exception e) when (e is FormulaException || e is FormatException)
            {
                held = new bool[own.Dates.Length];
            }
            for (int i = 0, k = -1; i < result.Length; i++)
            {
                while (k + 1 < own.Dates.Length && own.Dates[k + 1] <= bars.Dates[i])
                {
                    k++;
                }
                result[i] = k >= 0 && held[k];
            }
            return result;
        }

        /// <summary>The element's value at bar i of the condition's bars; NaN outside them.</summary>
        float V(string element, int i)
        {
            string key = ownType + "|" + element;
            float[] values;
            if (!series.TryGetValue(key, out values))
            {
                values = FormulaEngine.EvaluateExpression(element, own, resolver);
                series[key] = values;
            }
            return i >= 0 && i < values.Length ? values[i] : float.NaN;
        }

        static float F(string number)
        {
            return float.Parse(number, CultureInfo.InvariantCulture);
        }

        /// <summary>The bars from..to lying N1 to N2 back from bar i; false when they reach before the first.</summary>
        static bool Window(int i, string n1, string n2, out int from, out int to)
        {
            int a = (int)Math.Round(F(n1)), b = (int)Math.Round(F(n2));
            from = i - Math.Max(a, b);
            to = i - Math.Min(a, b);
            return from >= 0;
        }

        /// <summary>x 大于, 小于, 等于, 大于等于, 小于等于 y, or 介于 y and z (op 0 to 5).</summary>
        static bool Compare(float x, int op, float y, float z)
        {
            switch (op)
            {
                case 0: return x > y;
                case 1: return x < y;
                case 2: return x == y;
                case 3: return x >= y;
                case 4: return x <= y;
                case 5: return x >= Math.Min(y, z) && x <= Math.Max(y, z);
                default: return false;
            }
        }

        /// <summary>A difference d 大至多, 大至少, 小至多, 小至少 v (op 0 to 3).</summary>
        static bool Margin(float d, int op, float v)
        {
            switch (op)
            {
                case 0: return d >= 0 && d <= v;
                case 1: return d >= v;
                case 2: return d <= 0 && -d <= v;
                case 3: return -d >= v;
                default: return false;
            }
        }

        /// <summary>The values of the element over the bars from..to.</summary>
        IEnumerable<float> Range(string element, int from, int to)
        {
            for (int j = from; j <= to; j++)
            {
                yield return V(element, j);
            }
        }

        /// <summary>最高价 (highest high), 最低价 (lowest low) or 平均值 (average close) of the bars from..to.</summary>
        float Price(int op, int from, int to)
        {
            return op == 0 ? Range("HIGH", from, to).Max() : op == 1 ? Range("LOW", from, to).Min() : Range("CLOSE", from, to).Average();
        }

        bool Holds(ConditionNode node, int i)
        {
            int from, to, from2, to2;
            Condition1Node c1 = node as Condition1Node;
            if (c1 != null)
            {
                return Compare(V(c1.LeftElement, i), c1.OpType, V(c1.RightElement, i), c1.OpType == 5 ? V(c1.ThirdElement, i) : float.NaN);
            }
            Condition2Node c2 = node as Condition2Node;
            if (c2 != null)
            {
                float x = V(c2.LeftElement, i), y = V(c2.RightElement, i);
                float px = V(c2.LeftElement, i - 1), py = V(c2.RightElement, i - 1);
                return c2.OpType == 0 ? x > y && px <= py : x < y && px >= py;
            }
            Condition3Node c3 = node as Condition3Node;
            if (c3 != null)
            {
                float[] v = new[] { c3.Element1, c3.Element2, c3.Element3, c3.Element4 }
                    .Where(e => !string.IsNullOrEmpty(e)).Select(e => V(e, i)).ToArray();
                for (int k = 0; k + 1 < v.Length; k++)
                {
                    if (!(c3.OpType == 0 ? v[k] > v[k + 1] : v[k] < v[k + 1]))
                    {
                        return false;
                    }
                }
                return true;
            }
            Condition4Node c4 = node as Condition4Node;
            if (c4 != null)
            {
                // Each bar of the range rose (fell) from the bar before it.
                return Window(i, c4.FirstPeriod, c4.SecondPeriod, out from, out to) && from > 0
                    && Enumerable.Range(from, to - from + 1).All(j => c4.OpType == 0 ? V(c4.Element, j) > V(c4.Element, j - 1) : V(c4.Element, j) < V(c4.Element, j - 1));
            }
            Condition5Node c5 = node as Condition5Node;
            if (c5 != null)
            {
                return Window(i, c5.FirstPeriod, c5.SecondPeriod, out from, out to)
                    && Range(c5.Element, from, to).Count(v => v != 0 && !float.IsNaN(v)) >= F(c5.Times);
            }
            Condition6Node c6 = node as Condition6Node;
            if (c6 != null)
            {
                if (!Window(i, c6.FirstPeriod, c6.SecondPeriod, out from, out to))
                {
                    return false;
                }
                float x = V(c6.Element, i), first = Price(c6.OpType2, from, to);
                if (c6.OpType3 < 0)
                {
                    return Compare(x, c6.OpType1, first, float.NaN);
                }
                if (!Window(i, c6.FirstPeriod2, c6.SecondPeriod2, out from2, out to2))
                {
                    return false;
                }
                float second = Price(c6.OpType3, from2, to2);
                return c6.OpType1 == 5 ? Compare(x, 5, first, second) : Compare(x, c6.OpType1, first, 0) && Compare(x, c6.OpType1, second, 0);
            }
            Condition7Node c7 = node as Condition7Node;
            if (c7 != null)
            {
                if (!Window(i, c7.FirstPeriod, c7.SecondPeriod, out from, out to))
                {
                    return false;
                }
                IEnumerable<float> r = Range(c7.Element, from, to);
                float basis = c7.OpType1 == 0 ? r.Max() : c7.OpType1 == 1 ? r.Min() : r.Average();
                return Margin((V(c7.Element, i) - basis) / Math.Abs(basis) * 100, c7.OpType2, F(c7.Percent));
            }
            Condition8Node c8 = node as Condition8Node;
            if (c8 != null)
            {
                return Window(i, c8.FirstPeriod, c8.SecondPeriod, out from, out to)
                    && Enumerable.Range(from, to - from + 1).All(j => Compare(V(c8.Element, j), c8.OpType, V(c8.FirstElement, j), c8.OpType == 5 ? V(c8.SecondElement, j) : float.NaN));
            }
            Condition9Node c9 = node as Condition9Node;
            if (c9 != null)
            {
                float x = V(c9.Element1, i), y = V(c9.Element2, i);
                return Margin(c9.Numorpercent == 0 ? (x - y) / Math.Abs(y) * 100 : x - y, c9.OpType, F(c9.Value));
            }
            Condition10Node c10 = node as Condition10Node;
            if (c10 != null)
            {
                if (!Window(i, c10.FirstPeriod, c10.SecondPeriod, out from, out to))
                {
                    return false;
                }
                int count = Enumerable.Range(from, to - from + 1).Count(j => Compare(V(c10.Element1, j), c10.OpType1, V(c10.Element2, j), float.NaN));
                float k = F(c10.Period);
                return c10.OpType2 == 0 ? count >= k : c10.OpType2 == 1 ? count <= k : count != k;
            }
            Condition11Node c11 = (Condition11Node)node;
            if (!Window(i, c11.FirstPeriod, c11.SecondPeriod, out from, out to))
            {
                return false;
            }
            float low = Range(c11.Element, from, to).Min(), high = Range(c11.Element, from, to).Max();
            float position = (V(c11.Element, i) - low) / (high - low) * 100;
            return Compare(position, 5, F(c11.Percent1), F(c11.Percent2));
        }
    }
}
