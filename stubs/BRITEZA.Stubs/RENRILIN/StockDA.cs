// Stand-in for the host framework's local stock store (BRITEZA.RENRILIN.Client.Common.StockDA): the
// sample stock list data/stocks.csv beside the program (market,code,name,industry).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Entity.Interface;

namespace BRITEZA.RENRILIN.Client.Common
{
    public static class StockDA
    {
        /// <summary>The id of the industry boards' branch of the board tree; each industry hangs under it.</summary>
        const int IndustryBranch = 2;

        class Stock
        {
            public StockCode Code;
            public string Industry;
        }

        static List<Stock> stocks;

        static List<Stock> Stocks
        {
            get
            {
                if (stocks == null)
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "stocks.csv");
                    stocks = File.ReadAllLines(file)
                        .Select(line => line.Split(','))
                        .Where(cells => cells.Length >= 4 && cells[0] != "market")
                        .Select(cells => new Stock
                        {
                            Code = new StockCode((ExchangeType)Enum.Parse(typeof(ExchangeType), cells[0].Trim(), true), cells[1].Trim()),
                            Industry = cells[3].Trim()
                        })
                        .ToList();
                }
                return stocks;
            }
        }

        /// <summary>The store of the given kind: the board tree (StockGroup) of the quotation store.</summary>
        public static T Load<T>(LocalDBType type)
        {
            var group = new StockGroup();
            group.Items.Add(new StockGroupItem { ID = IndustryBranch, ParentId = 0, Name = "行业板块" });
            int id = 100;
            foreach (string industry in Stocks.Select(s => s.Industry).Distinct())
                group.Items.Add(new StockGroupItem { ID = id++, ParentId = IndustryBranch, Name = industry });
            return (T)(object)group;
        }

        /// <summary>The stock's data, or null when the stock is not in the list.</summary>
        public static StockData Get(StockCode code)
        {
            if (!Stocks.Any(s => s.Code.Equals(code)))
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
