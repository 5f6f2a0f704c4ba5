using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 指标管理: the indicator platform's manager. Its first tab lists the indicator group, each
    /// indicator under its kind.
    /// </summary>
    public class IdxTabsManage : UserControl
    {
        /// <summary>
        /// The kinds' folders, in the order of IndexType.
        /// </summary>
        private static readonly string[] kinds = { "公式指标", "外部指标", "横向指标" };

        internal readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        internal readonly TreeView indexTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public IdxTabsManage()
        {
            TabPage listPage = new TabPage("指标");
            listPage.Controls.Add(indexTree);
            tabControl.TabPages.Add(listPage);
            // Issue 11: the line-style preview and the two-line colours, from the saved styles.
            IndexLinePropertyManager.Instance.LoadParameter();
            tabControl.TabPages.Add(new TabPage("指标线型") { Controls = { new IdxStyleUC { Dock = DockStyle.Fill } } });
            tabControl.TabPages.Add(new TabPage("同向双线") { Controls = { new TongXiangUC { IndexLineType = ToolCenter.Common.IndexLineType.ltSingleDirection } } });
            Controls.Add(tabControl);
            RefreshList();
        }

        /// <summary>
        /// Lists the indicator group afresh; a leaf's Tag is its GroupNode.
        /// </summary>
        public void RefreshList()
        {
            IGroupManager groups = IManagementFactory.GetInstance().GetGroupManager();
            groups.CurrentGroup = groups.GetGroup(GroupType.Index);
            indexTree.BeginUpdate();
            indexTree.Nodes.Clear();
            foreach (string kind in kinds)
            {
                indexTree.Nodes.Add(kind);
            }
            foreach (GroupNode node in groups.CurrentGroup.Nodes)
            {
                indexTree.Nodes[(int)node.IndexType].Nodes.Add(new TreeNode(node.Name) { Tag = node });
            }
            indexTree.ExpandAll();
            indexTree.EndUpdate();
        }

        /// <summary>
        /// Writes the indicators, the group and the line styles to their files.
        /// </summary>
        public void save()
        {
            IManagement management = IManagementFactory.GetInstance();
            management.GetSimpleIndexManager().SaveIndexes();
            management.GetGroupManager().GetGroup(GroupType.Index).Save(GroupType.Index);
            IndexLinePropertyManager.Instance.SaveParameter();
        }
    }
}
