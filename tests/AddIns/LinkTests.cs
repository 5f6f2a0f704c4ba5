/*
 * Each test builds a fresh HostForm, clicks something that opens an address, and reads back what
 * the fake xdg-open wrote to the file named opened. The constructor puts a temporary folder
 * holding that fake program at the front of PATH. Dispose restores PATH and deletes the folder, so
 * no test sees an address another test recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.RENRILIN.Entity;
using Xunit;
using static Tests.Pages.PageSupport;

namespace Tests.AddIns
{
    /// <summary>
    /// Addresses opened in the system's browser: the Link item as the host joins it (Link from
    /// Host.exe.config, the identity injected), and the parts' outside pages. They go to the xdg-open
    /// found on PATH, so a fake one records the address.
    /// </summary>
    public class LinkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, named by a
        /// fresh GUID.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"));
        readonly string opened;
        readonly string path = Environment.GetEnvironmentVariable("PATH");

        public LinkTests()
        {
            Directory.CreateDirectory(folder);
            opened = Path.Combine(folder, "opened");
            Ui.FakeProgram(Path.Combine(folder, "xdg-open"), opened);
            // The entries are joined with a colon, as in a Unix PATH; the folder goes first so its
            // xdg-open is found before any other.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Shows a host and lets the test change the identity or the item before the click, then
        /// returns what was recorded; the host is disposed before the next call builds another.
        /// </summary>
        string ClickLink(Action<HostForm, JLinkToolStripMenuItem> before)
        {
            using (var host = new HostForm())
            {
                host.Show();
                var item = host.ToolStrip.Items.OfType<JLinkToolStripMenuItem>().Single();
                before(host, item);
                item.PerformClick();
                // The second argument bounds the wait for the fake program;
                // AnEmptyLinkStartsNothing expects null from it when nothing was started.
                return Ui.Recorded(opened, 2000);
            }
        }

        [Fact]
        public void TrialAccountOpensTheRawLinkAndOthersTheSsoAddressWithTheirId()
        {
            // The untouched host has the trial identity with an empty user id, and the configured
            // link is opened as it stands.
            Assert.Equal("http://www.portal.example/", ClickLink((host, item) => { }));
            // The record is deleted so the second click's address is not read together with the
            // first.
            File.Delete(opened);

            // With a user id set before the click, the address becomes the sign-on address,
            // carrying the link as url and the id as userid.
            string address = ClickLink((host, item) =>
            {
                host.Remoting.Identity.UserName = "张三";
                host.Remoting.Identity.UserID = "10086";
            });
            Assert.Equal("http://sso.portal.example/login.aspx?url=http://www.portal.example/&userid=10086", address);
        }

        [Fact]
        public void AnEmptyLinkStartsNothing()
        {
            // An empty Link must leave the fake program unrun, so nothing is recorded.
            Assert.Null(ClickLink((host, item) => item.Link = string.Empty));
        }
    
        [Fact]
        public void ThePartsOutsidePagesOpenInTheSystemBrowser()
        {
            // The settings dictionary is reached through reflection after a first read of AgentID;
            // its old value is put back in the finally block so later tests see the configured
            // agent.
            VersionUtility.GetObject<string>("AgentID");
            var settings = (Dictionary<string, string>)typeof(VersionUtility).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string agent = settings["AgentID"];
            // This agent's partner pages open outside the client.
            settings["AgentID"] = "Freedby_20091222_brasara_rj";
            try
            {
                using (var host = new HostForm())
                {
                    host.Remoting.Identity.UserName = "张三";
                    host.Remoting.Identity.UserID = "10086";
                    host.Show();
                    ((ToolStrip)Load<WebChannelView>(host, "Web频道").Controls["ts"]).Items["btnWin"].PerformClick();
                    // The Web channel's btnWin address is opened raw, while the btnBRASARA address
                    // below is wrapped in the sign-on address with the user id.
                    Assert.Equal("http://www.partnertv.example", Ui.Recorded(opened));
                    File.Delete(opened);

                    Ui.Find<ToolStrip>(Load<MySpaceView>(host, "我的金融界"), "toolStrip2").Items["btnBRASARA"].PerformClick();
                    Assert.Equal("http://sso.portal.example/login.aspx?url=http://www.partner.example&userid=10086", Ui.Recorded(opened));
                    File.Delete(opened);

                    // A plain link of the home page, after the page itself.
                    WebBrowser browser = Part<HomePageView>(host, "首页").Controls.OfType<WebBrowser>().Single();
                    // The first Follow loads the home page itself; the second, a link from it,
                    // must give true and its address must reach the fake program.
                    Pages.HomePageViewTests.Follow(browser, "http://portal.example/index.html");
                    Assert.True(Pages.HomePageViewTests.Follow(browser, "http://news.example/1.html"));
                    Assert.Equal("http://news.example/1.html", Ui.Recorded(opened));
                }
            }
            finally
            {
                settings["AgentID"] = agent;
            }
        }
    }
}
