/*
 * Maps the chosen comparison item to an OpType by matching its displayed Chinese text. Because of
 * this, any item order or subset in the list gives the right operator.
 */
using System;
using System.Windows.Forms;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 比较操作选择框: the operator is read from the selected item's text, since the lists differ
    /// from template to template.
    /// </summary>
    public class OpSelectComboBox : ComboBox
    {
        public OpType OperationType
        {
            get
            {
                // Convert.ToString turns a null SelectedItem, meaning nothing is chosen, into an
                // empty string.
                switch (Convert.ToString(SelectedItem))
                {
                    case "大于": return OpType.GreaterThan;
                    case "等于": return OpType.EqualTo;
                    case "小于": return OpType.SmallerThan;
                    case "介于": return OpType.Between;
                    case "大于等于": return OpType.GreaterThanOrEqualTo;
                    case "小于等于": return OpType.SmallerThanOrEqualTo;
                    case "上穿": return OpType.CrossUp;
                    case "下穿": return OpType.CrossDown;
                    case "多头排列": return OpType.BullArrangement;
                    case "空头排列": return OpType.BearArrangement;
                    case "连续向上": return OpType.Rising;
                    case "连续向下": return OpType.Falling;
                    // No selection, or any text not listed above, yields OpType.None.
                    default: return OpType.None;
                }
            }
        }
    }
}
