/*
 * Starts the indicator and strategy centres from Program.CreateForm with "idx" or "stgy", and from
 * the host's toolbar items. It checks that their trees list the indicators and strategies seeded
 * into each test's store. Two tests change the store, close the centre, assign the folder again
 * and create a new centre, which confirms that closing saved the changes. The helpers take the
 * single manager control placed directly on each form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter;
using ToolCenter.IdxManageCenter;
using ToolCenter.StgyManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.ToolCenter
{
    /// <summary>
    /// Each test starts from a fresh store in a folder of its own, seeded from data/.
    /// </summary>
    public class ToolCenterStartTests : StoreTest
    {
        public ToolCenterStartTests() : base("toolcenter")
        {
        }

        /// <summary>
        /// Looks only at the form's direct children, unlike Find, which searches nested controls.
        /// </summary>
        static IdxTabsManage IdxManager(Form form)
        {
            return form.Controls.OfType<IdxTabsManage>().Single();
        }

        static StgyTabsManage StgyManager(Form form)
        {
            return form.Controls.OfType<StgyTabsManage>().Single();
        }

        [Fact]
        public void EachArgumentStartsItsCentreListingTheSeededStore()
        {
            using (Form form = Program.CreateForm(new[] { "idx" }))
            {
                Assert.IsType<IdxToolCenterForm>(form);
                Assert.True(form.ShowInTaskbar);
                TreeNodeCollection kinds = IdxManager(form).indexTree.Nodes;
                // Three kinds of indicator are listed, and the first holds the four seeded ones.
                Assert.Equal(new[] { "公式指标", "外部指标", "横向指标" }, kinds.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, Listed(kinds[0]));
            }
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                Assert.IsType<StgyToolCenterForm>(form);
                Assert.True(form.ShowInTaskbar);
                // The form is shown before the static index list is checked.
                form.Show();
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, StgyUCOption.IndexList);
                TreeNodeCollection kinds = StgyManager(form).stgyTree.Nodes;
                // Seeded strategies fill the first node, and the second starts empty.
                Assert.Equal(new[] { "均线金叉", "放量上涨" }, Listed(kinds[0]));
                Assert.Empty(Listed(kinds[1]));
                form.Close();
            }
        }

        [Fact]
        public void ClosingTheIndicatorPlatformSavesWhatANewOneLists()
        {
            using (Form form = Program.CreateForm(new[] { "idx" }))
            {
                form.Show();
                // An empty string back from ComplieIndex means the formula was accepted.
                Assert.Equal("", Indexes.ComplieIndex(new IndexInfo { Name = "MA5", Content = "M:MA(CLOSE,5);" }, true));
                // A group node of the same name is added too. The reopened tree lists MA5 after
                // the four seeded indicators.
                IManagementFactory.GetInstance().GetGroupManager().GetGroup(GroupType.Index).Nodes.Add(new GroupNode { Name = "MA5" });
                form.Close();
            }
            IManagementFactory.DataFolder = folder;
            using (Form form = Program.CreateForm(new[] { "idx" }))
            {
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL", "MA5" }, Listed(IdxManager(form).indexTree.Nodes[0]));
                // The lower-case "ma5" still finds the index that was saved as "MA5".
                Assert.Equal("M:MA(CLOSE,5);", Indexes.GetIndexInfo("ma5").Content);
            }
        }

        [Fact]
        public void TheScreeningCentreSavesOnCloseButRefusesWhileBusy()
        {
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                form.Show();
                // A clone, so the seeded strategy is left unchanged. Setting SystemStrategy to
                // false is what the list later shows under the second node.
                Strategy mine = Strategies.GetStrategyByName("均线金叉").Clone();
                mine.StrategyName = "我的金叉";
                mine.SystemStrategy = false;
                Strategies.AddStrategy(mine);

                // A disabled screen button makes Close ask first. Answering Cancel keeps the form
                // open, and nothing is written to Strategys.xml.
                StgyManager(form).screenButton.Enabled = false;
                Assert.NotEmpty(Messages(form.Close, DialogResult.Cancel));
                Assert.True(form.Visible);
                Assert.False(File.Exists(Path.Combine(folder, "Strategys.xml")));

                StgyManager(form).screenButton.Enabled = true;
                form.Close();
                // With the button enabled again, closing goes through and disposes the form.
                Assert.True(form.IsDisposed);
            }
            IManagementFactory.DataFolder = folder;
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                Assert.Equal(new[] { "我的金叉" }, Listed(StgyManager(form).stgyTree.Nodes[1]));
                Assert.Equal("本股票日线MA(CLOSE,5)上穿MA(CLOSE,10)",
                    Strategies.GetStrategyByName("我的金叉").BuyerNode.Children[0].Text);
            }
        }

        [Fact]
        public void TheHostsMenuItemsOpenTheTwoCentres()
        {
            using (var host = new HostForm())
            {
                host.Show();
                ClickItem<IdxToolStripMenuItem, IdxToolCenterForm>(host);
                // The second click must not open another window, since Single fails if two
                // platform forms are open.
                var idx = ClickItem<IdxToolStripMenuItem, IdxToolCenterForm>(host);
                Assert.True(idx.Visible);
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, Listed(IdxManager(idx).indexTree.Nodes[0]));

                var stgy = ClickItem<StgyToolStripMenuItem, StgyToolCenterForm>(host);
                Assert.True(stgy.Visible);
                Assert.Equal(new[] { "均线金叉", "放量上涨" }, Listed(StgyManager(stgy).stgyTree.Nodes[0]));
                idx.Close();
                stgy.Close();
            }
        }
    }
}
