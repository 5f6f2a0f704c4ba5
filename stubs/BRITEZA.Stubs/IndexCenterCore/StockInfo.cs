// Stand-in for the maker's indicator core (BRITEZA.IndexCenterCore.Common): a stock by market and code,
// and an industry by name, as the quote stand-in lists them and evaluation results store them.
using System.Runtime.Serialization;

namespace BRITEZA.IndexCenterCore.Common
{
    [DataContract]
    public class StockInfo
    {
        public StockInfo()
        {
        }

        public StockInfo(string code, MarketType market)
        {
            StockCode = code;
            MarketType = market;
        }

        [DataMember]
        public string StockCode { get; set; }

        [DataMember]
        public MarketType MarketType { get; set; }
    }

    [DataContract]
    public class IndustryInfo
    {
        [DataMember]
        public string IndustryName { get; set; }
    }
}
