using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.RENRILIN.Entity;
using Xunit;
using static Tests.Pages.PageSupport;

namespace Tests.Pages
{
    /// <summary>The 个股新闻 part opens on the stock of its setting and follows the stock code published on the linkage topic.</summary>
    public class WebStockNewsViewTests
    {
        /// <summary>Stands for the terminal's quote views, which publish the chosen stock.</summary>
        public class QuoteView
        {
            [LinkageEventPublication("设置证券代码")]
            public event EventHandler<DataEventArgs<StockCode>> StockSet;

            public void Choose(ExchangeType exchange, string code)
            {
                StockSet(this, new DataEventArgs<StockCode>(new StockCode(exchange, code)));
            }
        }

        [Fact]
        public void TheNewsAddressFollowsThePublishedStock()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var addresses = Navigations(Load<WebStockNewsView>(host, "个股新闻").Controls.OfType<WebBrowser>().Single());
                var quotes = new QuoteView();
                object joiner = Ui.Private<object>(host, "joiner");
                joiner.GetType().GetMethod("Join").Invoke(joiner, new object[] { quotes });

                quotes.Choose(ExchangeType.SZ, "000002");
                // A code the stock list does not hold gives no stock in the address.
                quotes.Choose(ExchangeType.SZ, "999999");
                Assert.Equal(new[]
                {
                    "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock=000002",
                    "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock="
                }, addresses);
            }
        }

        [Fact]
        public void DigitsTypedInThePartMoveItToThatStock()
        {
            using (var host = new HostForm())
            {
                host.Show();
                WebBrowser browser = Load<WebStockNewsView>(host, "个股新闻").Controls.OfType<WebBrowser>().Single();
                var addresses = Navigations(browser);
                foreach (char digit in "000858")
                    Ui.Press(browser, (Keys)digit);
                Assert.Equal("设置证券代码：SZ000858 五粮液", host.StatusStrip.Items[0].Text);
                Assert.Equal(new[] { "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock=000858" }, addresses);
            }
        }

        [Fact]
        public void TheStockCodeSettingOpensThePartOnThatStock()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var addresses = Navigations(Load<WebStockNewsView>(host, "个股新闻").Controls.OfType<WebBrowser>().Single());
                // Shown again, the part asks for the news of its stock: SH600519 in Host.exe.config.
                host.LoadDocument("首页");
                host.LoadDocument("个股新闻");
                Assert.Equal(new[] { "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock=600519" }, addresses);
            }
        }
    }
}
