/*
 * Loads daily price bars for one fixed instrument over a date range and derives display values
 * from them: the extreme prices and signal values within an index range. ReadHisData must run
 * first, because it fills the shared HisData arrays that the indexer, Length and the range methods
 * read. Assigning GuidData then maps each signal onto the bar with the same trade date. Results of
 * the range methods are kept in fields and read back through properties rather than returned.
 */
namespace ToolCenter.SignalDistributing
{
    using System;
    using BRITEZA.CoreManagement.CommonDataSource;
    using BRITEZA.CoreManagement;
    using BRITEZA.IndexCenterCore.Common;

    internal class BaseKLine
    {
        /// <summary>
        /// The default range that ReadHisData uses unless StartDate or EndDate is set before it
        /// runs.
        /// </summary>
        private long startDate = 200802010000;
        private long endDate = 200904220000;

        private StockInfo stockInfo = new StockInfo();
        private HisData hisData = new HisData();
        private HisDataItem ResultNull;
        private HisDataItem ResultItem;

        private float maxPriceValue;
        private float minPriceValue;
        private int maxPricePos;
        private int minPricePos;

        /// <summary>
        /// When this is false, ReadHisData reads nothing and returns false.
        /// </summary>
        private bool NeedRead = true;

        private EvaluationResult guidData;

        public float MaxPriceValue
        {
            get
            {
                return maxPriceValue;
            }
        }

        public float MinPriceValue
        {
            get
            {
                return minPriceValue;
            }
        }

        public int MaxPricePos
        {
            get
            {
                return maxPricePos;
            }
        }

        public int MinPricePos
        {
            get
            {
                return minPricePos;
            }
        }

        public long StartDate
        {
            get
            {
                return startDate;
            }
            set
            {                
                startDate = value;
            }
        }

        public long EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        public bool ReadHisData()
        {
            if (NeedRead == true)
            {
                stockInfo.MarketType = MarketType.MARKET_SH;
                stockInfo.StockCode = "000001";
                // All five series are requested with the same range, daily period and backward
                // bonus adjustment, so that index i in each array refers to the same day.
                hisData.TradeDate = DataSource.GetDateArray(stockInfo,DATA_TYPE.DT_DAY, startDate, endDate);
                hisData.OpenData = DataSource.GetQuoteData(stockInfo,"open",StockBonusType.STOCK_BONUS_BACKWARD,DATA_TYPE.DT_DAY, startDate, endDate);
                hisData.HighData = DataSource.GetQuoteData(stockInfo, "high", StockBonusType.STOCK_BONUS_BACKWARD, DATA_TYPE.DT_DAY, startDate, endDate);
                hisData.LowData = DataSource.GetQuoteData(stockInfo, "low", StockBonusType.STOCK_BONUS_BACKWARD, DATA_TYPE.DT_DAY, startDate, endDate);
                hisData.CloseData = DataSource.GetQuoteData(stockInfo, "close", StockBonusType.STOCK_BONUS_BACKWARD, DATA_TYPE.DT_DAY, startDate, endDate);
                
                // The snapshot is written to this fixed path before validation, so it is saved
                // even when the lengths turn out not to match.
                ObjectSerializer.Save<HisData>(hisData, @"D:\History.dat");
                                                
                // True only when every price array has the same length as TradeDate.
                if (hisData.CheckData() == true)
                    return true;
                else
                    return false;
            }
            else
                return false;          
        }

        public int Length
        {
            get
            {
                return hisData.TradeDate.Length;
            }
        }

        public HisDataItem this[int idx]
        {
            get
            {
                // Out-of-range indexes yield the unassigned ResultNull field rather than throwing.
                if ((idx < 0) || (idx >= hisData.TradeDate.Length))
                    return ResultNull;
                // Reuses the single ResultItem field instead of creating an item per call.
                // GuidData is read too, so it must already have been filled by setting GuidData.
                ResultItem.TradeDate = hisData.TradeDate[idx];
                ResultItem.Open = hisData.OpenData[idx];
                ResultItem.High = hisData.HighData[idx];
                ResultItem.Low = hisData.LowData[idx];
                ResultItem.Close = hisData.CloseData[idx];
                ResultItem.Guid = hisData.GuidData[idx];
                return ResultItem;
            }
        }

        public EvaluationResult GuidData
        {
            set
            {
                guidData = value;
                // Assigning null keeps the previous GuidData array; a non-null value rebuilds it.
                if (guidData != null)
                    FillGuidData();
            }
        }

        public HisData HisData
        {
            get
            {
                return hisData;
            }
        }

        /// <summary>
        /// Requires Values sorted ascending, and returns the index of an equal element or -1. For
        /// [10,20,30] with k=25: mid=1 (20&lt;25) gives left=2; mid=2 (30&gt;25) gives right=1; the
        /// loop ends and -1 is returned.
        /// </summary>
        private int BinarySearch(long[] Values, long k)
        {
            int left = 0;
            int mid = 0;
            int right = Values.Length - 1;
            bool find = false;

            while ((left <= right) & (find == false))
            {
                //求中点
                mid = (left + right) / 2;

                if (Values[mid] == k)
                    find = true;   //找到
                else if (Values[mid] > k)
                    right = mid - 1;
                else
                    left = mid + 1;
            }

            if (find == true)
                return mid;
            else

                return -1;
        }

        private void FillGuidData()
        {
            hisData.GuidData = null;
            // A fresh zero-filled array, so bars without a signal stay 0.
            hisData.GuidData = new float[hisData.TradeDate.Length];
            for(int i = 0; i < guidData.SignList.Count; i++)
            {
                // Signals whose date matches no trade date are dropped, and a later signal on the
                // same date overwrites an earlier one.
                int idx = BinarySearch(hisData.TradeDate,guidData.SignList[i].SignalDate);
                if (idx != -1)
                    hisData.GuidData[idx] = guidData.SignList[i].Num;
            }            
        }

        private float minGuidValue;
        private float maxGuidValue;

        public float MinGuidValue
        {
            get
            {
                return minGuidValue;
            }
        }

        public float MaxGuidValue
        {
            get
            {
                return maxGuidValue;
            }
        }

        /// <summary>
        /// 主要用于获得Guid最大值与最小值
        /// </summary>
        /// <param name="StartPos"></param>
        /// <param name="EndPos"></param>
        /// <returns></returns>
        public void GetGuidMaxMinValue(int StartPos, int EndPos) 
        {
            // A reversed range leaves the previous minimum and maximum unchanged.
            if (StartPos > EndPos)
                return;
            // Copies the range and sorts it so the ends give the extremes; for example [3,0,5]
            // sorts to [0,3,5], giving minimum 0 and maximum 5. Both positions must lie within
            // GuidData.
            float[] data = new float[EndPos - StartPos + 1];
            int k = 0;
            for (int i = StartPos; i <= EndPos; i++)
            {                
                data[k] = hisData.GuidData[i];
                k++;
            }            
            Array.Sort<float>(data);
            maxGuidValue = data[data.Length - 1];
            minGuidValue = data[0];
        }

        /// <summary>
        /// 查找当前K线的最高价与最低价
        /// </summary>
        /// <param name="StartPos"></param>
        /// <param name="EndPos"></param>
        public void GetMaxMinValue(int StartPos,int EndPos)
        {            
            if (StartPos > EndPos)
                return;
            // Because the comparisons below are strict, ties keep the earliest position: highs
            // 5,7,7 put maxPricePos on the second bar.
            maxPricePos = StartPos;
            minPricePos = StartPos;
            maxPriceValue = this[StartPos].High;
            minPriceValue = this[StartPos].Low;

            for (int i = StartPos + 1; i <= EndPos; i++)
            {
                if (maxPriceValue < this[i].High)
                {
                    maxPricePos = i;
                    maxPriceValue = this[i].High;
                }

                if (minPriceValue > this[i].Low)
                {
                    minPricePos = i;
                    minPriceValue = this[i].Low;
                }
            }
        }
    }


}
