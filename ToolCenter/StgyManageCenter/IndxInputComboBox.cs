using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 指标输入框: an editable input that takes a number, an indicator name (listed) or a formula
    /// expression.
    /// </summary>
    public class IndxInputComboBox : ComboBox
    {
        public IndxInputComboBox()
        {
            Items.AddRange(StgyUCOption.IndexList.ToArray());
        }

        public IndexInputType InputType
        {
            get
            {
                float number;
                if (float.TryParse(Text, out number))
                    return IndexInputType.Number;
                if (Items.Contains(Text) || FormulaEngine.CheckExpression(Text, IManagementFactory.GetInstance().GetSimpleIndexManager().Resolve) == "")
                    return IndexInputType.Index;
                return IndexInputType.None;
            }
        }
    }
}
