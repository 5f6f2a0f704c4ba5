// Stand-in for the maker's quote library (BRITEZA.CoreManagement.CommonDataSource): daily bars read
// from the sample CSV files under data/ beside the running program; week, month and year bars are
// built from the days. Dates are longs yyyyMMddHHmm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement.CommonDataSource
{
    public static partial class DataSource
    {
        class StockRow
        {
            public StockInfo Stock;
            public string Name, Industry;
        }

        static readonly object sync = new object();
        static List<StockRow> stocks;
        static readonly Dictionary<string, BarSeries> days = new Dictionary<string, BarSeries>();

        /// <summary>data/ beside the running program: the sample quotes and the stores' seed files.</summary>
        internal static string DataFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
        }

        static string Key(StockInfo stock)
        {
            return (stock.MarketType == MarketType.SZ ? "SZ" : "SH") + stock.StockCode;
        }

        static List<StockRow> Stocks()
        {
            lock (sync)
            {
                if (stocks == null)
                {
                    stocks = new List<StockRow>();
                    string file = Path.Combine(DataFolder, "stocks.csv");
                    string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] f = lines[i].Split(',');
                        if (f.Length < 4)
                        {
                            continue;
                        }
                        MarketType market = f[0].Trim() == "SZ" ? MarketType.SZ : MarketType.SH;
                        stocks.Add(new StockRow { Stock = new StockInfo(f[1].Trim(), market), Name = f[2].Trim(), Industry = f[3].Trim() });
                    }
                }
                return stocks;
            }
        }

        /// <summary>Every daily bar of the stock from its quote file; empty when it has none.</summary>
        static BarSeries Days(StockInfo stock)
        {
            string key = Key(stock);
            lock (sync)
            {
                BarSeries bars;
                if (!days.TryGetValue(key, out bars))
                {
                    string file = Path.Combine(Path.Combine(DataFolder, "quotes"), key + ".csv");
                    string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
                    List<string[]> rows = new List<string[]>();
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] f = lines[i].Split(',');
                        if (f.Length >= 6)
                        {
                            rows.Add(f);
                        }
                    }
                    bars = NewSeries(rows.Count);
                    for (int i = 0; i < rows.Count; i++)
                    {
                        bars.Dates[i] = long.Parse(rows[i][0]) * 10000;
                        bars.Open[i] = float.Parse(rows[i][1], CultureInfo.InvariantCulture);
                        bars.High[i] = float.Parse(rows[i][2], CultureInfo.InvariantCulture);
                        bars.Low[i] = float.Parse(rows[i][3], CultureInfo.InvariantCulture);
                        bars.Close[i] = float.Parse(rows[i][4], CultureInfo.InvariantCulture);
                        bars.Volume[i] = float.Parse(rows[i][5], CultureInfo.InvariantCulture);
                    }
                    days[key] = bars;
                }
                return bars;
            }
        }

        static BarSeries NewSeries(int n)
        {
            return new BarSeries { Dates = new long[n], Open = new float[n], High = new float[n], Low = new float[n], Close = new float[n], Volume = new float[n] };
        }

        /// <summary>The period a daily bar falls into, for building longer bars; -1 for a period the data lacks.</summary>
        static long PeriodOf(long date, DATA_TYPE type)
        {
            DateTime d = DateTime.ParseExact((date / 10000).ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
            switch (type)
            {
                case DATA_TYPE.tDAY: return date;
                case DATA_TYPE.tWEEK: return d.AddDays(-(((int)d.DayOfWeek + 6) % 7)).Ticks;
                case DATA_TYPE.tMONTH: return d.Year * 100 + d.Month;
                case DATA_TYPE.tYEAR: return d.Year;
                default: return -1;
            }
        }

        /// <summary>The stock's bars of the period type whose days lie from start to end (by day), oldest
        /// first; a longer bar is dated by its last day. Intraday types give no bars: the data holds days.</summary>
        public static BarSeries GetBars(StockInfo stock, DATA_TYPE type, long start, long end)
        {
            BarSeries d = Days(stock);
            List<int> firsts = new List<int>();
            List<int> lasts = new List<int>();
            long current = -1;
            for (int i = 0; i < d.Dates.Length; i++)
            {
                long day = d.Dates[i] / 10000;
                long period = PeriodOf(d.Dates[i], type);
                if (day < start / 10000 || day > end / 10000 || period < 0)
                {
                    continue;
                }
                if (period != current || firsts.Count == 0)
                {
                    firsts.Add(i);
                    lasts.Add(i);
                    current = period;
                }
                lasts[lasts.Count - 1] = i;
            }
            BarSeries r = NewSeries(firsts.Count);
            for (int k = 0; k < firsts.Count; k++)
            {
                int a = firsts[k], b = lasts[k];
                r.Dates[k] = d.Dates[b];
                r.Open[k] = d.Open[a];
                r.Close[k] = d.Close[b];
                r.High[k] = d.High[a];
                r.Low[k] = d.Low[a];
                for (int i = a; i <= b; i++)
                {
                    r.High[k] = Math.Max(r.High[k], d.High[i]);
                    r.Low[k] = Math.Min(r.Low[k], d.Low[i]);
                    r.Volume[k] += d.Volume[i];
                }
            }
            return r;
        }

        public static long[] GetDateArray(StockInfo stock, DATA_TYPE type, long start, long end)
        {
            return GetBars(stock, type, start, end).Dates;
        }

        /// <summary>The field "open", "high", "low" or "close" of each bar; the sample data holds no bonus
        /// events, so every adjustment gives the same prices.</summary>
        public static float[] GetQuoteData(StockInfo stock, string field, StockBonusType bonus, DATA_TYPE type, long start, long end)
        {
            BarSeries b = GetBars(stock, type, start, end);
            switch (field.ToLowerInvariant())
            {
                case "open": return b.Open;
                case "high": return b.High;
                case "low": return b.Low;
                case "close": return b.Close;
                default: return b.Volume;
            }
        }

        /// <summary>The stock's name from stocks.csv; "" for a code it does not list.</summary>
        public static string GetStockNameByStockCode(StockInfo stock)
        {
            StockRow row = Stocks().Find(s => Key(s.Stock) == Key(stock));
            return row == null ? "" : row.Name;
        }

        /// <summary>The industries of stocks.csv in the order they first appear.</summary>
        public static List<IndustryInfo> GetIndustries()
        {
            List<IndustryInfo> list = new List<IndustryInfo>();
            foreach (StockRow row in Stocks())
            {
                if (!list.Exists(i => i.IndustryName == row.Industry))
                {
                    list.Add(new IndustryInfo { IndustryName = row.Industry });
                }
            }
            return list;
        }

        /// <summary>The stocks of the given industries; all stocks when none is given. The index is no stock.</summary>
        public static List<StockInfo> GetStocks(IList<IndustryInfo> industries)
        {
            List<string> names = new List<string>();
            foreach (IndustryInfo industry in industries ?? new IndustryInfo[0])
            {
                names.Add(industry.IndustryName);
            }
            List<StockInfo> list = new List<StockInfo>();
            foreach (StockRow row in Stocks())
            {
                if (names.Count == 0 || names.Contains(row.Industry))
                {
                    list.Add(new StockInfo(row.Stock.StockCode, row.Stock.MarketType));
                }
            }
            return list;
        }
    }
}
