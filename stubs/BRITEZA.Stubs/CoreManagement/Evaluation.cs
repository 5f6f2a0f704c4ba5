// Stand-in for the maker's strategy evaluation types (BRITEZA.CoreManagement): what a back-test is
// asked for and what it gives back. The result is exported and imported as DataContract XML, so its
// type names and this namespace fix that file format.
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    /// <summary>A back-test request: the strategy, the dates (yyyyMMddHHmm), the bar period and the
    /// industries whose stocks are tested (null or empty: all stocks).</summary>
    public class Evaluation
    {
        public string StrategyName { get; set; }
        public long EvaluateStartTime { get; set; }
        public long EvaluateEndTime { get; set; }
        public DATA_TYPE DataType { get; set; }
        public List<IndustryInfo> IndustryList { get; set; }
    }

    [DataContract]
    public class EvaluationResult
    {
        [DataMember] public EvaluationFeature EvaluationFeature { get; set; }
        /// <summary>One trade per buy signal, by stock and date.</summary>
        [DataMember] public List<EvaluationStock> EvaluationStockList { get; set; }
        /// <summary>The number of buy signals of each date that has any, by date.</summary>
        [DataMember] public List<EvaluationSignal> SignList { get; set; }
        [DataMember] public ProfitStatistic ProfitStatistic { get; set; }
    }

    /// <summary>The counts and yields (in %) of a back-test. MaxYield is float.MinValue and MinYield
    /// float.MaxValue when no trade was closed.</summary>
    [DataContract]
    public class EvaluationFeature
    {
        [DataMember] public int SelectedStockNum { get; set; }
        [DataMember] public int StockNumInTest { get; set; }
        [DataMember] public int StockNumWithSignal { get; set; }
        [DataMember] public int TotalSignalNum { get; set; }
        [DataMember] public int SuccessSignalNum { get; set; }
        [DataMember] public int FailSignalNum { get; set; }
        [DataMember] public int UnfinishedSignalNum { get; set; }
        [DataMember] public float MaxYield { get; set; }
        [DataMember] public float MinYield { get; set; }
        [DataMember] public float AverageYield { get; set; }
    }

    /// <summary>One trade. An unfinished trade carries the last bar's date and close as its sale.</summary>
    [DataContract]
    public class EvaluationStock
    {
        [DataMember] public StockInfo Stock { get; set; }
        [DataMember] public long BuyDate { get; set; }
        [DataMember] public float BuyPrice { get; set; }
        [DataMember] public long SellDate { get; set; }
        [DataMember] public float SellPrice { get; set; }
    }

    [DataContract]
    public class EvaluationSignal
    {
        [DataMember] public long SignalDate { get; set; }
        [DataMember] public float Num { get; set; }
    }

    /// <summary>The trades by holding day: entry d-1 is day d after the buy, a trade closed earlier
    /// counting with its final yield. Count: trades still held on that day; ProportionOfBest and
    /// ProportionOfWorst: % of trades up or down; AverageProfit, AverageLoss (negative) and
    /// AverageResult: the mean yield in % of those up, of those down, of all.</summary>
    [DataContract]
    public class ProfitStatistic
    {
        [DataMember] public int[] Count { get; set; }
        [DataMember] public float[] ProportionOfBest { get; set; }
        [DataMember] public float[] ProportionOfWorst { get; set; }
        [DataMember] public float[] AverageProfit { get; set; }
        [DataMember] public float[] AverageLoss { get; set; }
        [DataMember] public float[] AverageResult { get; set; }
    }
}
