using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 外部指标: the editor CustomIdxForm hosts.
    /// </summary>
    public class IdxOutsideUC : SimpleIdxEditorUC
    {
        public IdxOutsideUC()
            : base(IndexType.Custom)
        {
        }
    }
}
