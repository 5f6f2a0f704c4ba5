using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.Common;
using ToolCenter.StgyManageCenter;
using Xunit;

namespace Tests.Screen
{
    /// <summary>
    /// The screening centre's display settings and screening, each test on a fresh store in a folder
    /// of its own.
    /// </summary>
    public class ScreenTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "screen-" + Guid.NewGuid().ToString("N"));

        public ScreenTests()
        {
            IManagementFactory.DataFolder = folder;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<StgyToolCenterForm>().ToList())
                form.Dispose();
            IManagementFactory.DataFolder = null;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        static Strategy Stored(string name)
        {
            return IManagementFactory.GetInstance().GetStrategyManager().GetStrategyByName(name);
        }

        /// <summary>A shown screening centre with the strategy selected in its list and the page
        /// holding the control shown.</summary>
        static StgyTabsManage Open(string strategy, Func<StgyTabsManage, Control> page)
        {
            StgyToolCenterForm form = new StgyToolCenterForm();
            form.Show();
            StgyTabsManage manager = form.Controls.OfType<StgyTabsManage>().Single();
            manager.stgyTree.SelectedNode = manager.stgyTree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == strategy);
            manager.tabControl.SelectedTab = (TabPage)page(manager).Parent;
            return manager;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action answering every message box it shows with OK when ok is set,
        /// else with Cancel; returns their texts.</summary>
        static List<string> Answering(bool ok, Action action)
        {
            List<string> texts = new List<string>();
            EventHandler idle = delegate
            {
                // Mono's MessageBox is a private Form type keeping its text in msgbox_text.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
            }
            return texts;
        }

        static void Pick(ColorComboBox box, Color color)
        {
            box.SelectedIndex = box.Items.Cast<Color>().ToList().FindIndex(c => c.ToArgb() == color.ToArgb());
        }

        [Fact]
        public void ConfirmedDisplaySettingsAreSavedInTheStrategyAndShownAgain()
        {
            DisplayAtrributeUC uc = Open("放量上涨", m => m.displayUC).displayUC;
            Find<RadioButton>(uc, "radioButton5").Checked = true;
            Find<ComboBox>(uc, "comboBox1").SelectedIndex = 1;
            Find<Button>(uc, "iconButton9").PerformClick();
            Pick(Find<ColorComboBox>(uc, "colorComboBox1"), Color.Blue);
            Pick(Find<ColorComboBox>(uc, "colorComboBox2"), Color.Green);
            Find<CheckBox>(uc, "checkBox1").Checked = false;
            Find<RadioButton>(uc, "radioButton2").Checked = true;
            Assert.Equal(new[] { "保存显示属性成功!" }, Answering(true, () => Find<Button>(uc, "ConfirmButton").PerformClick()));

            IManagementFactory.DataFolder = folder;
            Strategy saved = Stored("放量上涨");
            Assert.Equal(9, saved.IconId);
            Assert.Equal(StrategyShow.UnSuccessBack, saved.ShowStyle);
            Assert.Equal(StrategyShowPos.TopWindow, saved.ShowType);
            Assert.Equal(Color.Blue.ToArgb(), saved.IconColor.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), saved.CommentColor.ToArgb());
            Assert.False(saved.ShowComment);
            Assert.True(saved.ShowIcon);
            Assert.Equal(StrategyShowPos.Right, Stored("均线金叉").ShowType);

            uc = Open("放量上涨", m => m.displayUC).displayUC;
            Assert.True(Find<RadioButton>(uc, "radioButton5").Checked);
            Assert.Equal(1, Find<ComboBox>(uc, "comboBox1").SelectedIndex);
            Assert.True(Find<RadioButton>(uc, "radioButton2").Checked);
            Assert.Equal(Color.Blue.ToArgb(), Find<ColorComboBox>(uc, "colorComboBox1").SelectedColor.ToArgb());
            // Icon 9 is a dot: the preview shows it in the saved colour.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Find<PictureBox>(uc, "pictureBox1").Image).GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void RestoringTheDefaultsAsksFirstThenSavesThem()
        {
            Strategy strategy = Stored("均线金叉");
            strategy.IconId = 7;
            strategy.IconColor = Color.Blue;
            strategy.CommentColor = Color.Green;
            strategy.ShowType = StrategyShowPos.Top;
            strategy.ShowStyle = StrategyShow.UnSuccessBack;
            DisplayAtrributeUC uc = Open("均线金叉", m => m.displayUC).displayUC;
            Button restore = Find<Button>(uc, "RecoverToDefButton");

            Assert.Equal(new[] { "请点击确认恢复默认设置" }, Answering(false, restore.PerformClick));
            Assert.Equal(7, Stored("均线金叉").IconId);

            Assert.Equal(new[] { "请点击确认恢复默认设置", "已恢复默认设置!" }, Answering(true, restore.PerformClick));
            IManagementFactory.DataFolder = folder;
            strategy = Stored("均线金叉");
            Assert.Equal(1, strategy.IconId);
            Assert.Equal(Color.FromArgb(255, 45, 45).ToArgb(), strategy.IconColor.ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), strategy.CommentColor.ToArgb());
            Assert.Equal(StrategyShowPos.Bottom, strategy.ShowType);
            Assert.Equal(StrategyShow.Success, strategy.ShowStyle);
            Assert.True(Find<RadioButton>(uc, "radioButton4").Checked);
        }
    
        /// <summary>Adds the strategy "阳线放量": CLOSE 大于 OPEN 且 VOL 大于 500000.</summary>
        static void AddScreeningStrategy()
        {
            LogicNode buy = new LogicNode(LogicNodeType.AndNode);
            buy.Children.Add(new Condition1Node(0, 0, "CLOSE", 0, "OPEN", ""));
            buy.Children.Add(new Condition1Node(0, 0, "VOL", 0, "500000", ""));
            IManagementFactory.GetInstance().GetStrategyManager().AddStrategy(new Strategy { StrategyName = "阳线放量", BuyerNode = buy });
        }

        /// <summary>The sample stocks, as SH600000, whose last bar closes above its open on a volume
        /// above 500000, read from the CSV files.</summary>
        static string[] ExpectedHits()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            List<string> hits = new List<string>();
            foreach (string row in File.ReadAllLines(Path.Combine(data, "stocks.csv")).Skip(1))
            {
                string[] stock = row.Split(',');
                string[] bar = File.ReadAllLines(Path.Combine(data, "quotes", stock[0] + stock[1] + ".csv")).Last().Split(',');
                if (double.Parse(bar[4]) > double.Parse(bar[1]) && double.Parse(bar[5]) > 500000)
                    hits.Add(stock[0] + stock[1]);
            }
            return hits.ToArray();
        }

        static string Code(StockInfo stock)
        {
            return (stock.MarketType == MarketType.SZ ? "SZ" : "SH") + stock.StockCode;
        }

        [Fact]
        public void ScreeningListsStoresAndShowsTheStocksWhoseLastBarMeetsTheBuyTree()
        {
            AddScreeningStrategy();
            StgyTabsManage manager = Open("阳线放量", m => m.screenButton);
            BoardShowEventArgs shown = null;
            ((StgyToolCenterForm)manager.ParentForm).ShowInStockBoard += (sender, e) => shown = e;

            manager.screenButton.PerformClick();
            Assert.False(manager.CheckIfAllowFormClose());
            Assert.True(Ui.PumpUntil(() => shown != null));

            Assert.True(manager.CheckIfAllowFormClose());
            string[] expected = ExpectedHits();
            Assert.NotEmpty(expected);
            Assert.Equal(expected, shown.StockList.Select(Code));
            Assert.Same(shown.StockList, StyExeResultContainer.GetInstance().GetResult("阳线放量"));
            Assert.Equal(expected.Select(c => c.Substring(2)), manager.hitList.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void AScreeningFromTheHostOpensABoardNamingTheHits()
        {
            AddScreeningStrategy();
            using (HostForm host = new HostForm())
            {
                host.Show();
                host.ToolStrip.Items.OfType<StgyToolStripMenuItem>().Single().PerformClick();
                StgyToolCenterForm centre = Application.OpenForms.OfType<StgyToolCenterForm>().Single();
                StgyTabsManage manager = centre.Controls.OfType<StgyTabsManage>().Single();
                manager.stgyTree.SelectedNode = manager.stgyTree.Nodes[1].Nodes[0];
                manager.tabControl.SelectedTab = (TabPage)manager.screenButton.Parent;

                manager.screenButton.PerformClick();
                Assert.True(Ui.PumpUntil(() => host.ActiveDocumentName == "报价"));

                Assert.Equal("报价 0.Category=Stocks-" + string.Join(",", ExpectedHits()) + "-0;0.ItemFunctionId=分时",
                    host.Documents.SelectedTab.Controls.OfType<Label>().Single().Text);
            }
        }
    }
}
