// Stand-in for the maker's foundation library (BRITEZA.Foundation.Utils): dates as longs yyyyMMddHHmm.
using System;

namespace BRITEZA.Foundation.Utils
{
    public static class TimeUtils
    {
        public static long LongwordDatetime(DateTime time)
        {
            return long.Parse(time.ToString("yyyyMMddHHmm"));
        }
    }
}
