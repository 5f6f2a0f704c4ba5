using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using Xunit;
using static Tests.Pages.PageSupport;

namespace Tests.Pages
{
    /// <summary>The home page's command links (http://jrjc/...) as its browser reports them.</summary>
    public class HomePageViewTests
    {
        /// <summary>The browser asks before it follows a link; true when the page cancelled it.</summary>
        internal static bool Follow(WebBrowser browser, string url)
        {
            var e = new WebBrowserNavigatingEventArgs(new Uri(url), string.Empty);
            typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(browser, new object[] { e });
            return e.Cancel;
        }

        [Fact]
        public void CommandLinksLoadDocumentsAndPublishTopics()
        {
            using (var host = new HostForm())
            {
                host.Remoting.Identity.UserName = "张三";
                host.Remoting.Identity.UserID = "10086";
                host.Show();
                WebBrowser browser = Part<HomePageView>(host, "首页").Controls.OfType<WebBrowser>().Single();
                var info = Navigations(Load<WebStockInfoView>(host, "综合资讯").Controls.OfType<WebBrowser>().Single());
                // The first navigation is the home page itself.
                Assert.False(Follow(browser, "http://portal.example/index.html"));

                Assert.True(Follow(browser, "http://jrjc/CommandType=2&CommandName=K线"));
                Assert.Equal("K线", host.ActiveDocumentName);

                // 我的社区 is a topic: the home page's own subscription opens the community page.
                Assert.True(Follow(browser, "http://jrjc/CommandType=3&CommandName=btnMySpace_Click"));
                Assert.Equal("Web 0.Url=" + Uri.EscapeDataString("http://sso.portal.example/login.aspx?url=http://community.example/main/index.jspa&userid=10086"),
                    Ui.Shown(host));

                Assert.True(Follow(browser, "http://jrjc/综合资讯%200.Url=http://info.example/news/1.html"));
                Assert.Equal("综合资讯", host.ActiveDocumentName);
                Assert.Equal(new[] { "http://info.example/news/1.html" }, info);
            }
        }

        [Fact]
        public void AKeyInAPageWithoutItsDocumentGoesToTheHost()
        {
            using (var host = new HostForm())
            {
                host.Show();
                // Mono's browser loads no page, so neither page has a document.
                WebBrowser browser = Part<HomePageView>(host, "首页").Controls.OfType<WebBrowser>().Single();
                // A page that completes without a document leaves the keys bound.
                typeof(WebBrowser).GetMethod("OnDocumentCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(browser, new object[] { new WebBrowserDocumentCompletedEventArgs(new Uri("http://portal.example/index.html")) });
                Ui.Press(browser, Keys.A);
                Assert.Equal("按键：A", host.StatusStrip.Items[0].Text);
                Ui.Press(Load<OrgReportView>(host, "机构内参").Controls.OfType<WebBrowser>().Single(), Keys.B);
                Assert.Equal("按键：B", host.StatusStrip.Items[0].Text);
            }
        }
    }
}
