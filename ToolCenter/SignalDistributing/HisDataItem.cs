/*
 * Internal value type holding one record: a long TradeDate and five float fields.
 */
using System;

namespace ToolCenter.SignalDistributing
{
    struct HisDataItem
    {
        public long TradeDate;
        public float Open;
        public float High;
        public float Low;
        public float Close;
        public float Guid;
    }
}
