/*
 * Declares enums for condition operators and for whether an input is an index or a plain number.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Foundation.Indicator;
using BRITEZA.XTrend.Foundation.Common;

namespace ToolCenter.StgyManageCenter
{
    public enum OpType
    {
        /// <summary>
        /// Explicit zero; the following members take consecutive values, so Falling is 11 and None
        /// is 12.
        /// </summary>
        GreaterThan=0,
        EqualTo,
        SmallerThan,
        Between,
        GreaterThanOrEqualTo,
        SmallerThanOrEqualTo,
        CrossUp,
        CrossDown,
        BullArrangement,
        BearArrangement,
        Rising,
        Falling,
        None
    }

    public enum IndexInputType
    {
        Index,
        Number,
        None
    }
}
