using System;

namespace BRITEZA.RENRILIN.AddIns
{
/// <summary>
/// Buy and sell amounts of one stock by order size: extra-large (tdds), large (dds), medium (zds)
/// and small (xds). Long, so that 360 * amount in the pie does not overflow.
/// </summary>
public class ZJFlowItem
{
    public long Btdds { get; set; }
    public long Bdds { get; set; }
    public long Bzds { get; set; }
    public long Bxds { get; set; }
    public long Stdds { get; set; }
    public long Sdds { get; set; }
    public long Szds { get; set; }
    public long Sxds { get; set; }
}
}
