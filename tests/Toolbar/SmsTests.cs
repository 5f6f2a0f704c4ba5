/*
 * Checks the host's SMS toolbar item. A click opens a popup owned by the host at its lower right
 * corner, with the user's ID in its address. A second click reuses an open popup. After Close,
 * which disposes it, OnClick builds a fresh one in the same place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.RENRILIN.Entity;
using Xunit;

namespace Tests.Toolbar
{
    public class SmsTests
    {
        [Fact]
        public void AClickOrTheTopicOpensThePopupAtTheLowerRightWithTheUsersAddress()
        {
            using (var host = new HostForm())
            {
                host.Show();
                host.Remoting.Identity.UserName = "张三";
                // This UserID reappears as the userId query value in the popup's address.
                host.Remoting.Identity.UserID = "10086";
                var item = host.ToolStrip.Items.OfType<SMSToolStripItem>().Single();
                Assert.Equal("主力资金动向揭秘", item.Text);

                WebBrowserView view = Ui.ClickItem<SMSToolStripItem, WebBrowserView>(host);
                Assert.Same(host, view.Owner);
                Assert.Equal("主力资金动向揭秘", view.Text);
                Assert.Equal(new Size(615, 325), view.Size);
                // The popup's lower right corner meets the host's: with host.Right at 1000 and
                // host.Bottom at 800 it sits at (385, 475).
                Assert.Equal(new Point(host.Right - 615, host.Bottom - 325), view.Location);
                // Mono's WebBrowser keeps no address, so the one the popup navigates to is read from it.
                Assert.Equal(VersionUtility.GetObject<string>("Server") + "/briteza.freeversion/quickwin_login.shtml?userId=10086&&SysID=BRITEZA", Ui.Private<string>(view, "url"));

                // An open popup is brought forward; a closed one is made anew, here through the topic.
                Assert.Same(view, Ui.ClickItem<SMSToolStripItem, WebBrowserView>(host));
                view.Close();
                Assert.True(view.IsDisposed);
                item.OnClick(null, EventArgs.Empty);
                // Single also proves the disposed popup has left OpenForms and only the new one
                // remains.
                WebBrowserView again = Application.OpenForms.OfType<WebBrowserView>().Single();
                Assert.NotSame(view, again);
                Assert.Equal(new Point(host.Right - 615, host.Bottom - 325), again.Location);
                again.Close();
            }
        }
    }
}
