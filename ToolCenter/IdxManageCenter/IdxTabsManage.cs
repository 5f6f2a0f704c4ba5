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
            // The line-style preview and the two-line colours, from the saved styles.
            IndexLinePropertyManager.Instance.LoadParameter();
            tabControl.TabPages.Add(new TabPage("指标线型") { Controls = { new IdxStyleUC { Dock = DockStyle.Fill } } });
            tabControl.TabPages.Add(new TabPage("同向双线"));
            AddTongXiang();
            Controls.Add(tabControl);
            RefreshList();
            AddFormulaActions();
            AddOtherActions();
        }

        /// <summary>
        /// TongXiangUC closes its ParentForm once it has taken the rows: in the tab that is a
        /// borderless inner form, made anew when it closes, so the platform stays open.
        /// </summary>
        private void AddTongXiang()
        {
            Form inner = new Form { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Visible = true };
            inner.Controls.Add(new TongXiangUC { IndexLineType = ToolCenter.Common.IndexLineType.ltSingleDirection });
            inner.FormClosed += delegate { AddTongXiang(); };
            tabControl.TabPages[2].Controls.Add(inner);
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
        /// New formula indicators from the list's menu, delete; a double-click edits any
        /// indicator in its own editor.
        /// </summary>
        private void AddFormulaActions()
        {
            indexTree.ContextMenuStrip = new ContextMenuStrip();
            indexTree.ContextMenuStrip.Items.Add("新建公式指标", null, delegate { OpenFormulaEditor(true, ""); });
            indexTree.ContextMenuStrip.Items.Add("删除指标", null, delegate { DeleteSelectedIndex(); });
            indexTree.NodeMouseClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { indexTree.SelectedNode = e.Node; };
            indexTree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e)
            {
                GroupNode node = e.Node.Tag as GroupNode;
                if (node != null && node.IndexType == IndexType.Formual)
                {
                    OpenFormulaEditor(false, node.Name);
                }
                else if (node != null)
                {
                    OpenOtherEditor(node.IndexType, node.Name);
                }
            };
        }

        /// <summary>
        /// Opens NewIdxForm unless it refused the user (no privilege, wrong password) and closed
        /// itself; a new indicator joins the group, the list shows the result.
        /// </summary>
        internal void OpenFormulaEditor(bool isNew, string name)
        {
            IIndex index = IManagementFactory.GetInstance().GetIndex(name);
            NewIdxForm form = new NewIdxForm(isNew, name, index != null && index.SystemIndex);
            if (form.IsDisposed)
            {
                return;
            }
            if (isNew)
            {
                form.cb += Index_Added;
            }
            form.ShowDialog(this);
            form.Dispose();
            RefreshList();
        }

        /// <summary>
        /// Adds a new indicator to the group and saves the group.
        /// </summary>
        private void Index_Added(IndexType type, string name)
        {
            IGroup group = IManagementFactory.GetInstance().GetGroupManager().GetGroup(GroupType.Index);
            group.Nodes.Add(new GroupNode { Name = name, IndexType = type });
            group.Save(GroupType.Index);
        }

        /// <summary>
        /// Deletes the selected indicator from the store and the group, after asking; a system
        /// indicator only with the privilege.
        /// </summary>
        internal void DeleteSelectedIndex()
        {
            GroupNode node = indexTree.SelectedNode == null ? null : indexTree.SelectedNode.Tag as GroupNode;
            if (node == null)
            {
                return;
            }
            IManagement management = IManagementFactory.GetInstance();
            IIndex index = management.GetIndex(node.Name);
            if (index != null && index.SystemIndex && !ToolCenter.Common.Tag.Priority)
            {
                MessageBox.Show("没有编辑该指标的权限");
                return;
            }
            if (MessageBox.Show("是否删除指标 " + node.Name + "?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            management.GetSimpleIndexManager().DeleteIndexInfo(node.Name);
            management.GetSimpleIndexManager().SaveIndexes();
            IGroup group = management.GetGroupManager().GetGroup(GroupType.Index);
            group.Nodes.Remove(node);
            group.Save(GroupType.Index);
            RefreshList();
        }

        /// <summary>
        /// New external and horizontal indicators and the calculation centre from the
        /// list's menu (made by AddFormulaActions).
        /// </summary>
        private void AddOtherActions()
        {
            indexTree.ContextMenuStrip.Items.Add("新建外部指标", null, delegate { OpenOtherEditor(IndexType.Custom, ""); });
            indexTree.ContextMenuStrip.Items.Add("新建横向指标", null, delegate { OpenOtherEditor(IndexType.HengxiangZhibiao, ""); });
            indexTree.ContextMenuStrip.Items.Add("横向指标计算中心", null, delegate
            {
                using (StatisticCalcCenterForm form = new StatisticCalcCenterForm())
                {
                    form.ShowDialog(this);
                }
            });
        }

        /// <summary>
        /// Opens the editor of an external or horizontal indicator ("" for a new one). On its cb a
        /// new indicator joins the group, an edited one keeps its node under the saved name.
        /// </summary>
        internal void OpenOtherEditor(IndexType type, string name)
        {
            IIndex index = IManagementFactory.GetInstance().GetIndex(name);
            bool sys = index != null && index.SystemIndex;
            CallBackFun saved = delegate(IndexType savedType, string savedName)
            {
                IGroup group = IManagementFactory.GetInstance().GetGroupManager().GetGroup(GroupType.Index);
                IGroupNode node = group.Find(name);
                if (node == null)
                {
                    Index_Added(savedType, savedName);
                }
                else
                {
                    node.Name = savedName;
                    group.Save(GroupType.Index);
                }
                RefreshList();
            };
            Form form;
            if (type == IndexType.Custom)
            {
                CustomIdxForm custom = new CustomIdxForm(name, sys);
                custom.cb += saved;
                form = custom;
            }
            else
            {
                StatisticIdxForm statistic = new StatisticIdxForm(name, sys);
                statistic.cb += saved;
                form = statistic;
            }
            form.ShowDialog(this);
            form.Dispose();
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
