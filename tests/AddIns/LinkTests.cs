using System;
using System.IO;
using System.Linq;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using Xunit;

namespace Tests.AddIns
{
    /// <summary>
    /// The Link item as the host joins it: Link from Host.exe.config, the identity injected. Mono's
    /// Process.Start(url) runs the xdg-open found on PATH, so a fake one records the address.
    /// </summary>
    public class LinkTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"));
        readonly string opened;
        readonly string path = Environment.GetEnvironmentVariable("PATH");

        public LinkTests()
        {
            Directory.CreateDirectory(folder);
            opened = Path.Combine(folder, "opened");
            Ui.FakeProgram(Path.Combine(folder, "xdg-open"), opened);
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(folder, true);
        }

        string ClickLink(Action<HostForm, JLinkToolStripMenuItem> before)
        {
            using (var host = new HostForm())
            {
                host.Show();
                var item = host.ToolStrip.Items.OfType<JLinkToolStripMenuItem>().Single();
                before(host, item);
                item.PerformClick();
                return Ui.Recorded(opened, 2000);
            }
        }

        [Fact]
        public void TrialAccountOpensTheRawLinkAndOthersTheSsoAddressWithTheirId()
        {
            Assert.Equal("http://www.portal.example/", ClickLink((host, item) => { }));
            File.Delete(opened);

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
            Assert.Null(ClickLink((host, item) => item.Link = string.Empty));
        }
    }
}
