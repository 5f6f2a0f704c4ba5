/*
 * Holds one instrument's daily bars as parallel arrays, where index i in every array describes the
 * same trading day; being Serializable, it can be saved to file as one object.
 */
namespace ToolCenter.SignalDistributing
{
    using System;
    
    [Serializable]
    internal class HisData
    {
        public long[] TradeDate;
        public float[] OpenData;
        public float[] HighData;
        public float[] LowData;
        public float[] CloseData;
        public float[] GuidData;      
        public bool CheckData()
        {
            // GuidData is not part of this check, and any null price array throws here.
            if ((TradeDate.Length == OpenData.Length) && (TradeDate.Length == HighData.Length) && (TradeDate.Length == LowData.Length) && (TradeDate.Length == CloseData.Length))
            {
                return true;
            }
            return false;
        }
    }
}
