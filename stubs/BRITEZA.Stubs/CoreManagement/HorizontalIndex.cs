// Stand-in for the maker's horizontal indicator store (BRITEZA.CoreManagement): each stored indicator
// of type HengxiangZhibiao is evaluated on every sample stock; the last value per stock and the date
// of the data (MaxTime) are kept in HorizontalIndexes.xml under the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    public interface IHorizontalIndexManager
    {
        /// <summary>Every horizontal indicator with its results.</summary>
        IList<HorizontalIndex> Indexes { get; }
        /// <summary>The names of the horizontal indicators, a new list on each call.</summary>
        IList<string> IndexList { get; }
        void ResetHorizontalIndex(string name);
        /// <summary>Evaluates the indicator on every stock from start to end (yyyyMMdd, 0 = no bound);
        /// rate goes from 0 to 1, and the calculation stops, storing nothing, once running is false.</summary>
        void CalcHorizontalIndex(string name, DATA_TYPE type, int start, int end, ref float rate, ref bool running);
        bool SaveHorizontalIndex();
    }

    /// <summary>A horizontal indicator: MaxTime is the date of the latest bar its values come from, 0 when it has none.</summary>
    public class HorizontalIndex
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public long MaxTime { get; set; }
        public List<StockValue> Values { get; set; }
    }

    /// <summary>The indicator's last value on one stock.</summary>
    public class StockValue
    {
        public StockInfo Stock { get; set; }
        public float Value { get; set; }
    }

    public static class Utility
    {
        /// <summary>A date long yyyyMMddHHmm as "yyyy-MM-dd HH:mm".</summary>
        public static string Long2String(long time)
        {
            return DateTime.ParseExact(time.ToString(), "yyyyMMddHHmm", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm");
        }
    }

    public class HorizontalIndexManager : IHorizontalIndexManager
    {
        const string File = "HorizontalIndexes.xml";
        readonly SimpleIndexManager indexes;
        readonly Dictionary<string, HorizontalIndex> results = new Dictionary<string, HorizontalIndex>(StringComparer.OrdinalIgnoreCase);

        public HorizontalIndexManager(SimpleIndexManager indexes)
        {
            this.indexes = indexes;
            foreach (HorizontalIndex result in XmlStore.Load<List<HorizontalIndex>>(File))
            {
                results[result.Name] = result;
            }
            // A deleted indicator's results go with it, so a new one of the same name starts without them.
            indexes.IndexDeleted += name =>
            {
                if (results.Remove(name))
                    SaveHorizontalIndex();
            };
        }

        IEnumerable<IndexInfo> Horizontal()
        {
            return indexes.Indexes.Where(i => i.IndexType == IndexType.HengxiangZhibiao);
        }

        public IList<HorizontalIndex> Indexes
        {
            get
            {
                List<HorizontalIndex> list = new List<HorizontalIndex>();
                foreach (IndexInfo info in Horizontal())
                {
                    HorizontalIndex result;
                    results.TryGetValue(info.Name, out result);
                    list.Add(new HorizontalIndex
                    {
                        Name = info.Name,
                        Description = info.Description,
                        MaxTime = result == null ? 0 : result.MaxTime,
                        Values = result == null ? new List<StockValue>() : result.Values
                    });
                }
                return list;
            }
        }

        public IList<string> IndexList
        {
            get { return Horizontal().Select(i => i.Name).ToList(); }
        }

        public void ResetHorizontalIndex(string name)
        {
            results.Remove(name);
        }

        public void CalcHorizontalIndex(string name, DATA_TYPE type, int start, int end, ref float rate, ref bool running)
        {
            rate = 0;
            IndexInfo info = indexes.GetIndexInfo(name);
            if (info == null)
            {
                return;
            }
            FormulaSource source = indexes.Resolve(name);
            DATA_TYPE period = type == DATA_TYPE.NEW ? DATA_TYPE.tDAY : type;
            HorizontalIndex result = new HorizontalIndex { Name = info.Name, Description = info.Description, Values = new List<StockValue>() };
            List<StockInfo> stocks = DataSource.GetStocks(null);
            for (int i = 0; i < stocks.Count; i++)
            {
                if (!running)
                {
                    return;
                }
                BarSeries bars = DataSource.GetBars(stocks[i], period, start * 10000L, end == 0 ? long.MaxValue : end * 10000L);
                int last = bars.Dates.Length - 1;
                if (last >= 0)
                {
                    // A formula that fails on this stock (a named indicator deleted since) gives it no value.
                    try
                    {
                        float[] line = FormulaEngine.Evaluate(source.Text, source.Parameters, bars, indexes.Resolve)[0].Value;
                        result.Values.Add(new StockValue { Stock = stocks[i], Value = line[last] });
                        result.MaxTime = Math.Max(result.MaxTime, bars.Dates[last]);
                    }
                    catch (FormulaException)
                    {
                    }
                }
                rate = (float)(i + 1) / stocks.Count;
            }
            results[info.Name] = result;
            rate = 1;
        }

        public bool SaveHorizontalIndex()
        {
            return XmlStore.Save(File, results.Values.ToList());
        }
    }

    public partial class Management
    {
        readonly HorizontalIndexManager horizontal;

        public IHorizontalIndexManager GetHorizontalIndexManager()
        {
            return horizontal;
        }
    }
}
