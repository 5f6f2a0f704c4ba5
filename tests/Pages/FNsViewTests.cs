/*
 * Opens a host, loads its 功能按钮 part and checks two things: that its buttons' checked state follows
 * the host's active document, and that its drop-down entries load documents with the expected
 * settings. Shown(host) is compared with a document name followed by its settings, for example 报价
 * with 0.ItemFunctionId=分时.
 */
using System.Linq;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using Xunit;
using static Tests.Pages.PageSupport;
using static Tests.Ui;

namespace Tests.Pages
{
    /// <summary>The 功能按钮 part opened by the host: its buttons and drop-downs load documents.</summary>
    public class FNsViewTests
    {
        [Fact]
        public void TheButtonOfTheActiveDocumentIsChecked()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var view = Load<FNsView>(host, "功能按钮");
                // Loading the part opens the home page, whose button is then checked.
                Assert.Equal("首页", host.ActiveDocumentName);
                Assert.True(Find<JButton>(view, "btnHome").Checked);

                Click(Find<JButton>(view, "btnQuote"));
                Assert.Equal("报价 0.ItemFunctionId=分时", Shown(host));
                Assert.True(Find<JButton>(view, "btnQuote").Checked);
                Assert.False(Find<JButton>(view, "btnHome").Checked);

                // Loading F10 through the host, not through a button, still moves the check, so
                // the part tracks the active document and not only its own clicks.
                host.LoadDocument("F10");
                Assert.True(Find<JButton>(view, "btnF10").Checked);
                Assert.False(Find<JButton>(view, "btnQuote").Checked);
            }
        }

        [Fact]
        public void TheDropDownsLoadTheirCategories()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var view = Load<FNsView>(host, "功能按钮");
                ToolStrip strip = Find<ToolStrip>(view, "ts");

                var market = (ToolStripSplitButton)strip.Items["toolStripSplitButton1"];
                // Picking 创业板 loads 报价 with the GEM category and puts the entry's text on the
                // split button.
                Item(market.DropDown, "创业板").PerformClick();
                Assert.Equal("报价 0.Category=Instrument-GEM-2;0.ItemFunctionId=分时", Shown(host));
                Assert.Equal("创业板", market.Text);

                // The hot boards: the fixed entry, then the board tree of the host's stock data.
                var boards = (ToolStripSplitButton)strip.Items["tssbPlate"];
                // Entry 0 is the fixed 热点板块 entry, and entry 2 is taken as the industry menu.
                boards.DropDownItems[0].PerformClick();
                Assert.Equal("热点板块 0.CategoryId=0;0.ItemFunctionId=热点板块", Shown(host));
                var industries = (ToolStripMenuItem)boards.DropDownItems[2];
                ToolStripItem bank = Item(industries.DropDown, "银行");
                bank.PerformClick();
                // The bank board's id comes from the item's Tag, so the expected category does not
                // hard-code a number.
                Assert.Equal(string.Format("报价 0.Category=StockGroup-{0}-0;0.ItemFunctionId=分时", bank.Tag), Shown(host));
            }
        }
    }
}
