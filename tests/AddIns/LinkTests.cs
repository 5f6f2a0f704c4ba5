using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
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
            string script = Path.Combine(folder, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> " + opened + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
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
                Ui.PumpUntil(() => File.Exists(opened), 2000);
                return File.Exists(opened) ? File.ReadAllText(opened).Trim() : null;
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
