// Stand-in for the maker's strategy model (BRITEZA.CoreManagement): a screening strategy with its
// buy and sell condition trees, exit rule and chart display settings.
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    [DataContract]
    public class Strategy
    {
        [DataMember] public string StrategyName { get; set; }
        [DataMember] public string Comment { get; set; }
        [DataMember] public IStrategyNode BuyerNode { get; set; }
        [DataMember] public IStrategyNode SellerNode { get; set; }
        /// <summary>The buy price in % above (below when negative) the close.</summary>
        [DataMember] public float BuyerPricePercent { get; set; }
        /// <summary>The exit rule, null when none is set.</summary>
        [DataMember] public SellerPoint WinnerLoserSellerpoint { get; set; }
        [DataMember] public int IconId { get; set; }
        [DataMember] public bool ShowComment { get; set; }
        [DataMember] public bool ShowIcon { get; set; }
        [DataMember] public bool SystemStrategy { get; set; }
        [DataMember] public StrategyShow ShowStyle { get; set; }
        [DataMember] public StrategyShowPos ShowType { get; set; }
        [DataMember] int iconColor;
        [DataMember] int commentColor;

        public Color IconColor
        {
            get { return Color.FromArgb(iconColor); }
            set { iconColor = value.ToArgb(); }
        }

        public Color CommentColor
        {
            get { return Color.FromArgb(commentColor); }
            set { commentColor = value.ToArgb(); }
        }

        /// <summary>A deep copy: editing its trees leaves the stored strategy as it is.</summary>
        public Strategy Clone()
        {
            return XmlStore.Copy(this, StrategyNode.Types);
        }
    }

    /// <summary>The exit rule: sell at +WinnerValue % or -LoserValue % of the buy price, or after
    /// Days bars.</summary>
    [DataContract]
    public class SellerPoint
    {
        [DataMember] public float WinnerValue { get; set; }
        [DataMember] public float LoserValue { get; set; }
        [DataMember] public int Days { get; set; }
    }

    public interface IStrategyNode
    {
        string Text { get; set; }
        List<IStrategyNode> Children { get; }
    }

    [DataContract]
    public abstract class StrategyNode : IStrategyNode
    {
        /// <summary>Every node class, for the serializer.</summary>
        internal static readonly System.Type[] Types =
        {
            typeof(LogicNode), typeof(Condition1Node), typeof(Condition2Node), typeof(Condition3Node),
            typeof(Condition4Node), typeof(Condition5Node), typeof(Condition6Node), typeof(Condition7Node),
            typeof(Condition8Node), typeof(Condition9Node), typeof(Condition10Node), typeof(Condition11Node)
        };

        [DataMember] List<IStrategyNode> children = new List<IStrategyNode>();

        [DataMember] public virtual string Text { get; set; }

        public List<IStrategyNode> Children
        {
            get { return children; }
        }
    }

    public enum LogicNodeType { AndNode, OrNode }

    /// <summary>且 (all children hold) or 或 (any child holds).</summary>
    [DataContract]
    public class LogicNode : StrategyNode
    {
        public LogicNode(LogicNodeType type)
        {
            NodeType = type;
        }

        [DataMember] public LogicNodeType NodeType { get; set; }

        public override string Text
        {
            get { return NodeType == LogicNodeType.AndNode ? "且" : "或"; }
            set { }
        }
    }
}
