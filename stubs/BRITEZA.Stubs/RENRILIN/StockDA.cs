// Stand-in for the host framework's local stock store (BRITEZA.RENRILIN.Client.Common.StockDA): the
// sample stock list of the quote stand-in (DataSource).
using BRITEZA.CoreManagement.CommonDataSource;
using Quote = BRITEZA.IndexCenterCore.Common;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Entity.Interface;

namespace BRITEZA.RENRILIN.Client.Common
{
    public static class StockDA
    {
        /// <summary>The id of the industry boards' branch of the board tree; each industry hangs under it.</summary>
        const int IndustryBranch = 2;

        /// <summary>The store of the given kind: the board tree (StockGroup) of the quotation store.</summary>
        public static T Load<T>(LocalDBType type)
        {
            var group = new StockGroup();
            group.Items.Add(new StockGroupItem { ID = IndustryBranch, ParentId = 0, Name = "行业板块" });
            int id = 100;
            foreach (Quote.IndustryInfo industry in DataSource.GetIndustries())
                group.Items.Add(new StockGroupItem { ID = id++, ParentId = IndustryBranch, Name = industry.IndustryName });
            return (T)(object)group;
        }

        /// <summary>The stock's data, or null when the stock is not in the list.</summary>
        public static StockData Get(StockCode code)
        {
            if (DataSource.GetStockNameByStockCode(new Quote.StockInfo(code.StockId, code.Exchange == ExchangeType.SZ ? Quote.MarketType.SZ : Quote.MarketType.SH)) == "")
                return null;
            return new StockData(new StockInfo { InstrumentType = TypeOf(code) });
        }

        /// <summary>The kind of instrument, read off the code as the exchanges number them.</summary>
        static InstrumentType TypeOf(StockCode code)
        {
            string id = code.StockId;
            if (code.Exchange == ExchangeType.SH)
                return id.StartsWith("000") ? InstrumentType.Index : id.StartsWith("900") ? InstrumentType.B_Stock
                    : id.StartsWith("58") ? InstrumentType.Warrant : InstrumentType.A_Stock;
            return id.StartsWith("399") ? InstrumentType.Index : id.StartsWith("200") ? InstrumentType.B_Stock
                : id.StartsWith("300") ? InstrumentType.GEM_Stock : id.StartsWith("03") ? InstrumentType.Warrant : InstrumentType.A_Stock;
        }
    }
}
