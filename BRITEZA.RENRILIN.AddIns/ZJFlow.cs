using System;
using System.Drawing;

namespace BRITEZA.RENRILIN.AddIns
{
/// <summary>
/// Fund-flow colours shared by the pie and the table, indexed 0..3 from small to extra-large
/// orders: buy in reds, sell in greens.
/// </summary>
public static class ZJFlow
{
    public static Color[] bcolors = { Color.FromArgb(255, 160, 160), Color.FromArgb(255, 90, 90), Color.FromArgb(220, 0, 0), Color.FromArgb(140, 0, 0) };
    public static Color[] scolors = { Color.FromArgb(160, 255, 160), Color.FromArgb(80, 220, 80), Color.FromArgb(0, 160, 0), Color.FromArgb(0, 90, 0) };
}
}
