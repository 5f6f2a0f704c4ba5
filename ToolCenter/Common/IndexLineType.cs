namespace ToolCenter.Common
{
    /// <summary>指标线型: 普通折线图, 直方图(K线图), 同向直方图, 反向直方图</summary>
    public enum IndexLineType
    {
        ltLine,
        ltHistogram,
        ltSingleDirection,
        ltDoubleDirection
    }
}
