using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 横向指标: the editor StatisticIdxForm hosts; the calculation centre evaluates it on every stock.
    /// </summary>
    public class IdxRankUC : SimpleIdxEditorUC
    {
        public IdxRankUC()
            : base(IndexType.HengxiangZhibiao)
        {
        }
    }
}
