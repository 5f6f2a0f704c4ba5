using System;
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

namespace Tests.ToolCenter
{
    /// <summary>
    /// Each test starts from a fresh store in a folder of its own, seeded from data/.
    /// </summary>
    public class ToolCenterStartTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "toolcenter-" + Guid.NewGuid().ToString("N"));

        public ToolCenterStartTests()
        {
            IManagementFactory.DataFolder = folder;
        }

        public void Dispose()
        {
            IManagementFactory.DataFolder = null;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        internal static string[] Listed(TreeNode folderNode)
        {
            return folderNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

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
            foreach (string[] args in new[] { new string[0], new[] { "idx" } })
            {
                using (Form form = Program.CreateForm(args))
                {
                    Assert.IsType<IdxToolCenterForm>(form);
                    Assert.True(form.ShowInTaskbar);
                    TreeNodeCollection kinds = IdxManager(form).indexTree.Nodes;
                    Assert.Equal(new[] { "公式指标", "外部指标", "横向指标" }, kinds.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, Listed(kinds[0]));
                }
            }
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                Assert.IsType<StgyToolCenterForm>(form);
                Assert.True(form.ShowInTaskbar);
                form.Show();
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, StgyUCOption.IndexList);
                TreeNodeCollection kinds = StgyManager(form).stgyTree.Nodes;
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
                IManagement store = IManagementFactory.GetInstance();
                Assert.Equal("", store.GetSimpleIndexManager().ComplieIndex(new IndexInfo { Name = "MA5", Content = "M:MA(CLOSE,5);" }, true));
                store.GetGroupManager().GetGroup(GroupType.Index).Nodes.Add(new GroupNode { Name = "MA5" });
                form.Close();
            }
            IManagementFactory.DataFolder = folder;
            using (Form form = Program.CreateForm(new[] { "idx" }))
            {
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL", "MA5" }, Listed(IdxManager(form).indexTree.Nodes[0]));
                Assert.Equal("M:MA(CLOSE,5);", IManagementFactory.GetInstance().GetSimpleIndexManager().GetIndexInfo("ma5").Content);
            }
        }

        [Fact]
        public void TheScreeningCentreSavesOnCloseButRefusesWhileBusy()
        {
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                form.Show();
                IStrategyManager strategies = IManagementFactory.GetInstance().GetStrategyManager();
                Strategy mine = strategies.GetStrategyByName("均线金叉").Clone();
                mine.StrategyName = "我的金叉";
                mine.SystemStrategy = false;
                strategies.AddStrategy(mine);

                StgyManager(form).busy = true;
                bool shown = false;
                EventHandler closeMessage = (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (box != null)
                    {
                        shown = true;
                        box.Close();
                    }
                };
                Application.Idle += closeMessage;
                form.Close();
                Application.Idle -= closeMessage;
                Assert.True(shown);
                Assert.True(form.Visible);
                Assert.False(File.Exists(Path.Combine(folder, "Strategys.xml")));

                StgyManager(form).busy = false;
                form.Close();
                Assert.True(form.IsDisposed);
            }
            IManagementFactory.DataFolder = folder;
            using (Form form = Program.CreateForm(new[] { "stgy" }))
            {
                Assert.Equal(new[] { "我的金叉" }, Listed(StgyManager(form).stgyTree.Nodes[1]));
                Assert.Equal("本股票日线MA(CLOSE,5)上穿MA(CLOSE,10)",
                    IManagementFactory.GetInstance().GetStrategyManager().GetStrategyByName("我的金叉").BuyerNode.Children[0].Text);
            }
        }

        [Fact]
        public void TheHostsMenuItemsOpenTheTwoCentres()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var idxItem = host.ToolStrip.Items.OfType<IdxToolStripMenuItem>().Single();
                idxItem.PerformClick();
                idxItem.PerformClick();
                var idx = Application.OpenForms.OfType<IdxToolCenterForm>().Single();
                Assert.True(idx.Visible);
                Assert.Equal(new[] { "MA", "MACD", "RSI", "VOL" }, Listed(IdxManager(idx).indexTree.Nodes[0]));

                host.ToolStrip.Items.OfType<StgyToolStripMenuItem>().Single().PerformClick();
                var stgy = Application.OpenForms.OfType<StgyToolCenterForm>().Single();
                Assert.True(stgy.Visible);
                Assert.Equal(new[] { "均线金叉", "放量上涨" }, Listed(StgyManager(stgy).stgyTree.Nodes[0]));
                idx.Close();
                stgy.Close();
            }
        }
    }
}
