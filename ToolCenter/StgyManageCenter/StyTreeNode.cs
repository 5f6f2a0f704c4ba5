using System.Windows.Forms;
using BRITEZA.CoreManagement;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 策略树节点: a tree node of the strategy editor carrying the strategy node it shows.
    /// </summary>
    public class StyTreeNode : TreeNode
    {
        public StyTreeNode()
        {
        }

        public StyTreeNode(string text) : base(text)
        {
        }

        public IStrategyNode StyNode { get; set; }
    }
}
