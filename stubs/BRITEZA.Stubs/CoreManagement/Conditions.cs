// Stand-in for the maker's strategy condition templates (BRITEZA.CoreManagement): the 11 leaf nodes
// of a strategy tree. Elements and numbers are kept as typed; every operator is its position in the
// editor's list for that template, DataType the position in its period list.
using System.Runtime.Serialization;

namespace BRITEZA.CoreManagement
{
    [DataContract]
    public abstract class ConditionNode : StrategyNode
    {
        internal static readonly string[] Stocks = { "本股票" };
        internal static readonly string[] Periods = { "日线", "周线", "月线", "年线", "5分钟线", "15分钟线", "30分钟线", "60分钟线" };
        internal static readonly string[] Compares = { "大于", "小于", "等于", "大于等于", "小于等于", "介于" };
        internal static readonly string[] Margins = { "大至多", "大至少", "小至多", "小至少" };
        internal static readonly string[] Prices = { "最高价", "最低价", "平均值" };

        protected ConditionNode(int stockType, int dataType)
        {
            StockType = stockType;
            DataType = dataType;
        }

        [DataMember] public int StockType { get; set; }
        [DataMember] public int DataType { get; set; }

        /// <summary>Sets the text: the stock and period followed by the parts.</summary>
        protected void Describe(params object[] parts)
        {
            Text = Name(Stocks, StockType) + Name(Periods, DataType) + string.Concat(parts);
        }

        protected static string Name(string[] names, int index)
        {
            return index >= 0 && index < names.Length ? names[index] : "";
        }
    }

    /// <summary>条件一: X op Y, or X 介于 Y 与 Z 之间.</summary>
    [DataContract]
    public class Condition1Node : ConditionNode
    {
        public Condition1Node(int stockType, int dataType, string left, int opType, string right, string third)
            : base(stockType, dataType)
        {
            LeftElement = left; OpType = opType; RightElement = right; ThirdElement = third;
            Describe(left, Name(Compares, opType), right, opType == 5 ? "与" + third + "之间" : "");
        }

        [DataMember] public string LeftElement { get; set; }
        [DataMember] public int OpType { get; set; }
        [DataMember] public string RightElement { get; set; }
        [DataMember] public string ThirdElement { get; set; }
    }

    /// <summary>条件二: X 上穿/下穿 Y.</summary>
    [DataContract]
    public class Condition2Node : ConditionNode
    {
        public Condition2Node(int stockType, int dataType, string left, int opType, string right)
            : base(stockType, dataType)
        {
            LeftElement = left; OpType = opType; RightElement = right;
            Describe(left, opType == 0 ? "上穿" : "下穿", right);
        }

        [DataMember] public string LeftElement { get; set; }
        [DataMember] public int OpType { get; set; }
        [DataMember] public string RightElement { get; set; }
    }

    /// <summary>条件三: X,Y,Z[,W] 多头排列/空头排列.</summary>
    [DataContract]
    public class Condition3Node : ConditionNode
    {
        public Condition3Node(int stockType, int dataType, int opType, string e1, string e2, string e3, string e4)
            : base(stockType, dataType)
        {
            OpType = opType; Element1 = e1; Element2 = e2; Element3 = e3; Element4 = e4;
            Describe(e1, ",", e2, ",", e3, string.IsNullOrEmpty(e4) ? "" : "," + e4, opType == 0 ? "多头排列" : "空头排列");
        }

        [DataMember] public int OpType { get; set; }
        [DataMember] public string Element1 { get; set; }
        [DataMember] public string Element2 { get; set; }
        [DataMember] public string Element3 { get; set; }
        [DataMember] public string Element4 { get; set; }
    }

    /// <summary>条件四: X 在过去 N1 到 N2 周期内 连续向上/连续向下.</summary>
    [DataContract]
    public class Condition4Node : ConditionNode
    {
        public Condition4Node(int stockType, int dataType, string element, string firstPeriod, string secondPeriod, int opType)
            : base(stockType, dataType)
        {
            Element = element; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod; OpType = opType;
            Describe(element, "在过去", firstPeriod, "到", secondPeriod, "周期内", opType == 0 ? "连续向上" : "连续向下");
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public int OpType { get; set; }
    }

    /// <summary>条件五: 在前 N1 到 N2 周期内出现过 K 次 X 成立.</summary>
    [DataContract]
    public class Condition5Node : ConditionNode
    {
        public Condition5Node(int stockType, int dataType, string element, string firstPeriod, string secondPeriod, string times)
            : base(stockType, dataType)
        {
            Element = element; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod; Times = times;
            Describe("在前", firstPeriod, "到", secondPeriod, "周期内出现过", times, "次", element, "成立");
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public string Times { get; set; }
    }

    /// <summary>条件六: X op 前 N1 到 N2 周期内的 最高价/最低价/平均值 [和 前 N3 到 N4 周期内的 ...].</summary>
    [DataContract]
    public class Condition6Node : ConditionNode
    {
        public Condition6Node(int stockType, int dataType, string element, int opType1, string firstPeriod, string secondPeriod,
            int opType2, string firstPeriod2, string secondPeriod2, int opType3)
            : base(stockType, dataType)
        {
            Element = element; OpType1 = opType1; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod; OpType2 = opType2;
            FirstPeriod2 = firstPeriod2; SecondPeriod2 = secondPeriod2; OpType3 = opType3;
            Describe(element, Name(Compares, opType1), "前", firstPeriod, "到", secondPeriod, "周期内的", Name(Prices, opType2),
                opType3 < 0 ? "" : "和 前" + firstPeriod2 + "到" + secondPeriod2 + "周期内的" + Name(Prices, opType3));
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public int OpType1 { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public int OpType2 { get; set; }
        [DataMember] public string FirstPeriod2 { get; set; }
        [DataMember] public string SecondPeriod2 { get; set; }
        /// <summary>-1 when there is no second range.</summary>
        [DataMember] public int OpType3 { get; set; }
    }

    /// <summary>条件七: X 比前 N1 到 N2 周期内 最大值/最小值/平均值 大至多/大至少/小至多/小至少 P%.</summary>
    [DataContract]
    public class Condition7Node : ConditionNode
    {
        public Condition7Node(int stockType, int dataType, string element, int opType1, string firstPeriod, string secondPeriod,
            int opType2, string percent)
            : base(stockType, dataType)
        {
            Element = element; OpType1 = opType1; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod; OpType2 = opType2; Percent = percent;
            Describe(element, "比前", firstPeriod, "到", secondPeriod, "周期内", Name(new[] { "最大值", "最小值", "平均值" }, opType1),
                Name(Margins, opType2), percent, "%");
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public int OpType1 { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public int OpType2 { get; set; }
        [DataMember] public string Percent { get; set; }
    }

    /// <summary>条件八: X 在过去 N1 到 N2 周期内 op V1 [到 V2 之间].</summary>
    [DataContract]
    public class Condition8Node : ConditionNode
    {
        public Condition8Node(int stockType, int dataType, string element, int opType, string firstPeriod, string secondPeriod,
            string firstElement, string secondElement)
            : base(stockType, dataType)
        {
            Element = element; OpType = opType; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod;
            FirstElement = firstElement; SecondElement = secondElement;
            Describe(element, "在过去", firstPeriod, "到", secondPeriod, "周期内", Name(Compares, opType), firstElement,
                opType == 5 ? "到" + secondElement + "之间" : "");
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public int OpType { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public string FirstElement { get; set; }
        [DataMember] public string SecondElement { get; set; }
    }

    /// <summary>条件九: X 比 Y 大至多/大至少/小至多/小至少 V (Numorpercent 0: %, 1: value).</summary>
    [DataContract]
    public class Condition9Node : ConditionNode
    {
        public Condition9Node(int stockType, int dataType, string element1, string element2, int opType, string value, int numorpercent)
            : base(stockType, dataType)
        {
            Element1 = element1; Element2 = element2; OpType = opType; Value = value; Numorpercent = numorpercent;
            Describe(element1, "比", element2, Name(Margins, opType), value, numorpercent == 0 ? "%" : "");
        }

        [DataMember] public string Element1 { get; set; }
        [DataMember] public string Element2 { get; set; }
        [DataMember] public int OpType { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public int Numorpercent { get; set; }
    }

    /// <summary>条件十: 在过去 N1 到 N2 周期内 X op1 Y 的情形 不少于/不多于/不等于 K 个周期.</summary>
    [DataContract]
    public class Condition10Node : ConditionNode
    {
        public Condition10Node(int stockType, int dataType, string element1, int opType1, string firstPeriod, string secondPeriod,
            int opType2, string element2, string period)
            : base(stockType, dataType)
        {
            Element1 = element1; OpType1 = opType1; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod;
            OpType2 = opType2; Element2 = element2; Period = period;
            Describe(element1, "在过去", firstPeriod, "到", secondPeriod, "周期内", Name(Compares, opType1), element2, "的情形",
                Name(new[] { "不少于", "不多于", "不等于" }, opType2), period, "个周期");
        }

        [DataMember] public string Element1 { get; set; }
        [DataMember] public int OpType1 { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public int OpType2 { get; set; }
        [DataMember] public string Element2 { get; set; }
        [DataMember] public string Period { get; set; }
    }

    /// <summary>条件十一: X 在过去 N1 到 N2 周期内相对位置在 P1% 与 P2% 之间.</summary>
    [DataContract]
    public class Condition11Node : ConditionNode
    {
        public Condition11Node(int stockType, int dataType, string element, string firstPeriod, string secondPeriod,
            string percent1, string percent2)
            : base(stockType, dataType)
        {
            Element = element; FirstPeriod = firstPeriod; SecondPeriod = secondPeriod; Percent1 = percent1; Percent2 = percent2;
            Describe(element, "在过去", firstPeriod, "到", secondPeriod, "周期内相对位置在", percent1, "% 与", percent2, "% 之间");
        }

        [DataMember] public string Element { get; set; }
        [DataMember] public string FirstPeriod { get; set; }
        [DataMember] public string SecondPeriod { get; set; }
        [DataMember] public string Percent1 { get; set; }
        [DataMember] public string Percent2 { get; set; }
    }
}
