/*
 * Drives the screening centre through its StgyTabsManage. A strategy's display settings are set on
 * DisplayAtrributeUC, confirmed, then read back from Strategies and from a new centre. A buy tree
 * added by the test is also screened against the sample quotes. Open selects a strategy in the
 * tree and the tab holding a given control. Screening results are compared with ExpectedHits,
 * which recomputes the hits from SampleQuotes apart from the centre. Dispose disposes every
 * screening centre still open before the base cleanup.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.Common;
using ToolCenter.StgyManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.Screen
{
    /// <summary>
    /// The screening centre's display settings and screening, each test on a fresh store in a folder
    /// of its own.
    /// </summary>
    public class ScreenTests : StoreTest
    {
        public ScreenTests() : base("screen")
        {
        }

        public override void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.OfType<StgyToolCenterForm>().ToList())
                form.Dispose();
            base.Dispose();
        }

        static Strategy Stored(string name)
        {
            return Strategies.GetStrategyByName(name);
        }

        /// <summary>A shown screening centre with the strategy selected in its list and the page
        /// holding the control shown.</summary>
        static StgyTabsManage Open(string strategy, Func<StgyTabsManage, Control> page)
        {
            StgyToolCenterForm form = new StgyToolCenterForm();
            form.Show();
            StgyTabsManage manager = form.Controls.OfType<StgyTabsManage>().Single();
            manager.stgyTree.SelectedNode = Node(manager.stgyTree, strategy);
            // The tab is the given control's parent, so the control must sit directly on a TabPage
            // or the cast throws.
            manager.tabControl.SelectedTab = (TabPage)page(manager).Parent;
            return manager;
        }

        static void Pick(ColorComboBox box, Color color)
        {
            // Matched by ARGB because Color equality also compares names, so Color.Blue and an
            // equal colour built from numbers differ. FindIndex gives -1 when the colour is
            // absent.
            box.SelectedIndex = box.Items.Cast<Color>().ToList().FindIndex(c => c.ToArgb() == color.ToArgb());
        }

        [Fact]
        public void ConfirmedDisplaySettingsAreSavedInTheStrategyAndShownAgain()
        {
            StgyTabsManage manager = Open("放量上涨", m => m.displayUC);
            DisplayAtrributeUC uc = manager.displayUC;
            Find<RadioButton>(uc, "radioButton5").Checked = true;
            Find<ComboBox>(uc, "comboBox1").SelectedIndex = 1;
            Find<Button>(uc, "iconButton9").PerformClick();
            Pick(Find<ColorComboBox>(uc, "colorComboBox1"), Color.Blue);
            Pick(Find<ColorComboBox>(uc, "colorComboBox2"), Color.Green);
            Find<CheckBox>(uc, "checkBox1").Checked = false;
            Find<RadioButton>(uc, "radioButton2").Checked = true;
            Assert.Equal(new[] { "保存显示属性成功!" }, Messages(Find<Button>(uc, "ConfirmButton").PerformClick));

            // Reads the strategy back after DataFolder is assigned again. Only the confirmed
            // strategy changed, so 均线金叉 still shows on the Right.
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
            // Another strategy shows its own ticks.
            manager.stgyTree.SelectedNode = Node(manager.stgyTree, "均线金叉");
            Assert.True(Find<CheckBox>(uc, "checkBox1").Checked);

            // A second centre must load the saved choices back into the same controls.
            uc = Open("放量上涨", m => m.displayUC).displayUC;
            Assert.True(Find<RadioButton>(uc, "radioButton5").Checked);
            Assert.Equal(1, Find<ComboBox>(uc, "comboBox1").SelectedIndex);
            Assert.True(Find<RadioButton>(uc, "radioButton2").Checked);
            Assert.False(Find<CheckBox>(uc, "checkBox1").Checked);
            Assert.Equal(Color.Blue.ToArgb(), Find<ColorComboBox>(uc, "colorComboBox1").SelectedColor.ToArgb());
            // Icon 9 is a dot: the preview shows it in the saved colour.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Find<PictureBox>(uc, "pictureBox1").Image).GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void AnIconColourPickedBeforeAnyIconTintsTheDefaultIcon()
        {
            StgyToolCenterForm form = new StgyToolCenterForm();
            form.Show();
            StgyTabsManage manager = form.Controls.OfType<StgyTabsManage>().Single();
            manager.tabControl.SelectedTab = (TabPage)manager.displayUC.Parent;
            Pick(Find<ColorComboBox>(manager.displayUC, "colorComboBox1"), Color.Blue);

            Bitmap preview = (Bitmap)Find<PictureBox>(manager.displayUC, "pictureBox1").Image;
            // Every pixel is scanned for pure blue. Index i maps to (i % width, i / width); with
            // width 16, i = 35 is pixel (3, 2).
            Assert.Contains(Enumerable.Range(0, preview.Width * preview.Height), i => preview.GetPixel(i % preview.Width, i / preview.Width).ToArgb() == Color.Blue.ToArgb());
        }

        [Fact]
        public void RestoringTheDefaultsAsksFirstThenSavesThem()
        {
            // The stored strategy is changed in memory without confirming, so the centre opens on
            // these values. Cancelling the prompt then leaves IconId at 7.
            Strategy strategy = Stored("均线金叉");
            strategy.IconId = 7;
            strategy.IconColor = Color.Blue;
            strategy.CommentColor = Color.Green;
            strategy.ShowType = StrategyShowPos.Top;
            strategy.ShowStyle = StrategyShow.UnSuccessBack;
            DisplayAtrributeUC uc = Open("均线金叉", m => m.displayUC).displayUC;
            Button restore = Find<Button>(uc, "RecoverToDefButton");

            Assert.Equal(new[] { "请点击确认恢复默认设置" }, Messages(restore.PerformClick, DialogResult.Cancel));
            Assert.Equal(7, Stored("均线金叉").IconId);

            // Answering OK shows both messages and writes the defaults, which a reread after
            // DataFolder is assigned must return.
            Assert.Equal(new[] { "请点击确认恢复默认设置", "已恢复默认设置!" }, Messages(restore.PerformClick));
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
            Strategies.AddStrategy(new Strategy { StrategyName = "阳线放量", BuyerNode = buy });
        }

        /// <summary>The sample stocks, as SH600000, whose last bar closes above its open on a volume
        /// above 500000, read from the CSV files.</summary>
        static string[] ExpectedHits()
        {
            // Takes column 3 as close, 0 as open and 4 as volume of each stock's last bar,
            // matching CLOSE, OPEN and VOL in the buy tree.
            return SampleQuotes().Where(q => q.Value.Last()[3] > q.Value.Last()[0] && q.Value.Last()[4] > 500000).Select(q => q.Key).ToArray();
        }

        static string Code(StockInfo stock)
        {
            // Any market other than SZ is prefixed SH, to compare with keys such as SH600000.
            return (stock.MarketType == MarketType.SZ ? "SZ" : "SH") + stock.StockCode;
        }

        [Fact]
        public void ScreeningListsStoresAndShowsTheStocksWhoseLastBarMeetsTheBuyTree()
        {
            AddScreeningStrategy();
            StgyTabsManage manager = Open("阳线放量", m => m.screenButton);
            BoardShowEventArgs shown = null;
            ((StgyToolCenterForm)manager.ParentForm).ShowInStockBoard += (sender, e) => shown = e;

            // Closing is refused while screening runs and allowed again once the board event
            // fires. The same list object must be kept in StyExeResultContainer, and hitList shows
            // the codes without their two-letter prefix.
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
                StgyToolCenterForm centre = ClickItem<StgyToolStripMenuItem, StgyToolCenterForm>(host);
                StgyTabsManage manager = centre.Controls.OfType<StgyTabsManage>().Single();
                // The first child of the tree's second root node is selected by position, not by
                // name.
                manager.stgyTree.SelectedNode = manager.stgyTree.Nodes[1].Nodes[0];
                manager.tabControl.SelectedTab = (TabPage)manager.screenButton.Parent;

                manager.screenButton.PerformClick();
                Assert.True(Ui.PumpUntil(() => host.ActiveDocumentName == "报价"));

                // The hits, joined by commas in ExpectedHits order, form the Stocks category of
                // the 报价 document.
                Assert.Equal("报价 0.Category=Stocks-" + string.Join(",", ExpectedHits()) + "-0;0.ItemFunctionId=分时", Shown(host));
            }
        }
    }
}
