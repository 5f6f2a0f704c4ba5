/*
 * Builds the strategy manager's tabbed view: a tree of stored strategies with new and delete
 * buttons, plus back-test, display-settings and screening tabs that all follow the tree's
 * selection through SelectedStrategyName. The strategy manager from IManagementFactory is the
 * shared store. The tree is rebuilt from it after the editor reports back or after a delete.
 * Screening runs on a BackgroundWorker. Its completion stores the hits under the screened name,
 * lists them and raises ShowInBoard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 策略管理: the screening centre's manager. Its first tab lists the stored strategies, system
    /// and user ones apart.
    /// </summary>
    public class StgyTabsManage : UserControl
    {
        public event EventHandler<BoardShowEventArgs> ShowInBoard;

        internal readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        internal readonly TreeView stgyTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        /// <summary>The back-test of the selected strategy.</summary>
        internal readonly StgyTestUC testUC = new StgyTestUC { Dock = DockStyle.Fill };

        public StgyTabsManage()
        {
            TabPage listPage = new TabPage("策略");
            listPage.Controls.Add(stgyTree);
            ToolStrip actions = new ToolStrip();
            // The ToolStripButton constructor used here takes text, image and click handler, so
            // these buttons are wired to the new and delete handlers below.
            actions.Items.AddRange(new ToolStripItem[] { new ToolStripButton("新建策略", null, NewButton_Click), new ToolStripButton("删除策略", null, DeleteButton_Click) });
            listPage.Controls.Add(actions);
            stgyTree.NodeMouseDoubleClick += StgyTree_NodeMouseDoubleClick;
            tabControl.TabPages.Add(listPage);
            TabPage testPage = new TabPage("策略评测");
            testPage.Controls.Add(testUC);
            tabControl.TabPages.Add(testPage);
            // The back-test page asks for the name through a ref parameter. The lambda fills it
            // with the current selection, or "" when no strategy leaf is chosen.
            testUC.AddSelection += (ref string name) => name = SelectedStrategyName();
            // Keeps the back-test label in step with the tree. The display page adds a second
            // AfterSelect handler for the same selection.
            stgyTree.AfterSelect += (sender, e) => testUC.SetLblName(SelectedStrategyName());
            AddDisplayPage();
            AddScreeningPage();
            Controls.Add(tabControl);
            // Filled once here, so the tree shows the stored strategies as soon as the control is
            // built.
            RefreshList();
        }

        /// <summary>
        /// Lists the stored strategies afresh; a leaf's Tag is its Strategy.
        /// </summary>
        public void RefreshList()
        {
            // BeginUpdate and EndUpdate hold off repainting while nodes are added. Clear drops
            // every old node, so the two group nodes are made again on each refresh.
            stgyTree.BeginUpdate();
            stgyTree.Nodes.Clear();
            TreeNode systemNode = stgyTree.Nodes.Add("系统策略");
            TreeNode userNode = stgyTree.Nodes.Add("用户策略");
            // Each strategy goes under one of the two group nodes according to its SystemStrategy
            // flag. The group nodes carry no Tag, which is how the handlers tell them apart from
            // strategies.
            foreach (Strategy strategy in IManagementFactory.GetInstance().GetStrategyManager().Strategys)
            {
                (strategy.SystemStrategy ? systemNode : userNode).Nodes.Add(new TreeNode(strategy.StrategyName) { Tag = strategy });
            }
            stgyTree.ExpandAll();
            stgyTree.EndUpdate();
        }

        /// <summary>The name of the strategy selected in the list; "" when none is.</summary>
        string SelectedStrategyName()
        {
            // A group node's Tag is null, so the "as" cast yields null and the name is "", the
            // same as having no selection.
            Strategy strategy = stgyTree.SelectedNode == null ? null : stgyTree.SelectedNode.Tag as Strategy;
            return strategy == null ? "" : strategy.StrategyName;
        }

        /// <summary>The display settings of the selected strategy.</summary>
        internal readonly DisplayAtrributeUC displayUC = new DisplayAtrributeUC { Dock = DockStyle.Fill };

        void AddDisplayPage()
        {
            TabPage displayPage = new TabPage("显示属性");
            displayPage.Controls.Add(displayUC);
            tabControl.TabPages.Add(displayPage);
            // Each selection change pushes the name into the display page and has it reload its
            // options.
            stgyTree.AfterSelect += (sender, e) =>
            {
                displayUC.StyName = SelectedStrategyName();
                displayUC.ShowOptions();
            };
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            // A new strategy starts the editor with an empty name, whereas the double-click
            // handler passes a stored strategy's name and system flag.
            OpenEditor(new NewStgyForm("", true, false));
        }

        /// <summary>
        /// A double-click on a strategy opens it in the editor.
        /// </summary>
        private void StgyTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Strategy strategy = e.Node.Tag as Strategy;
            // Group nodes have no Strategy Tag, so double-clicking them opens nothing.
            if (strategy != null)
            {
                OpenEditor(new NewStgyForm(strategy.StrategyName, false, strategy.SystemStrategy));
            }
        }

        /// <summary>
        /// The list is refreshed when the editor reports a save.
        /// </summary>
        private void OpenEditor(NewStgyForm form)
        {
            // The callback rebuilds the tree whatever its arguments are. Show with the owner form
            // keeps the editor modeless and above this window.
            form.cb += (ok, name) => RefreshList();
            form.Show(FindForm());
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            string name = SelectedStrategyName();
            // The || stops before the prompt when nothing is selected. Otherwise only OK goes on
            // to delete.
            if (name == "" || MessageBox.Show("确定删除策略 " + name + " 吗?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            IStrategyManager manager = IManagementFactory.GetInstance().GetStrategyManager();
            manager.DeleteStrategy(name);
            // The deletion is written to the store at once, and then the tree is rebuilt from it.
            manager.SaveStrategys();
            RefreshList();
        }

        /// <summary>The screening of the selected strategy and its hits.</summary>
        internal readonly Button screenButton = new Button { Text = "执行选股", Dock = DockStyle.Top };
        internal readonly ListView hitList = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
        readonly Label hitCount = new Label { Dock = DockStyle.Bottom };
        readonly BackgroundWorker screenWorker = new BackgroundWorker();
        /// <summary>
        /// The name taken when screening starts. The completion files the hits under it even if the
        /// selection has changed in the meantime.
        /// </summary>
        string screenedName;

        void AddScreeningPage()
        {
            TabPage screenPage = new TabPage("条件选股");
            hitList.Columns.Add("代码", 80);
            hitList.Columns.Add("名称", 120);
            screenPage.Controls.Add(hitList);
            screenPage.Controls.Add(screenButton);
            screenPage.Controls.Add(hitCount);
            tabControl.TabPages.Add(screenPage);
            screenButton.Click += StartScreening;
            // DoWork runs off the UI thread, so it only calls the manager and returns the list
            // through e.Result. The controls are updated in the completion handler, which
            // BackgroundWorker raises on the thread that started it.
            screenWorker.DoWork += (sender, e) => e.Result = IManagementFactory.GetInstance().GetStrategyManager().Screen((string)e.Argument);
            screenWorker.RunWorkerCompleted += ScreeningCompleted;
        }

        void StartScreening(object sender, EventArgs e)
        {
            screenedName = SelectedStrategyName();
            if (screenedName == "")
            {
                MessageBox.Show("请选择有效的策略文件");
                return;
            }
            // The button stays off until completion. This also keeps RunWorkerAsync from being
            // called while the worker is busy, which would throw.
            screenButton.Enabled = false;
            hitList.Items.Clear();
            screenWorker.RunWorkerAsync(screenedName);
        }

        /// <summary>Keeps the hits under the strategy's name, lists them and shows them in the board.</summary>
        void ScreeningCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            screenButton.Enabled = true;
            // The cast expects the List<StockInfo> that Screen returned through DoWork.
            List<StockInfo> hits = (List<StockInfo>)e.Result;
            StyExeResultContainer.GetInstance().InsertResult(screenedName, hits);
            foreach (StockInfo stock in hits)
            {
                hitList.Items.Add(new ListViewItem(new[] { stock.StockCode, DataSource.GetStockNameByStockCode(stock) }));
            }
            // For example, 3 hits give "共选出3只股票".
            hitCount.Text = string.Format("共选出{0}只股票", hits.Count);
            if (ShowInBoard != null)
            {
                ShowInBoard(this, new BoardShowEventArgs(hits));
            }
        }

        /// <summary>False while a screening or a back-test (their start buttons are off then) runs.</summary>
        public bool CheckIfAllowFormClose()
        {
            // Searches nested controls for the back-test's button named "startButton" and takes
            // the first match. Closing is allowed only when both start buttons are enabled.
            return screenButton.Enabled && testUC.Controls.Find("startButton", true)[0].Enabled;
        }

        /// <summary>
        /// Writes the strategies to the store's file.
        /// </summary>
        public void save()
        {
            // Writes the store only; the tree is not rebuilt.
            IManagementFactory.GetInstance().GetStrategyManager().SaveStrategys();
        }
    }
}
