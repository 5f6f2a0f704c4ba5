/*
 * Loads the 我的金融界 part into a host and checks two things: the three texts of its first tool strip,
 * and the skin drop-down of its second. The first test writes ipages.json and iservices.json under
 * Users/10086 in the base directory. It then compares a host with no identity, whose counts stay
 * zero, with one whose UserID is 10086, and deletes the folder in finally. The skin test puts the
 * current style back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using BRITEZA.RENRILIN.Client.Common;
using Xunit;
using static Tests.Pages.PageSupport;
using static Tests.Ui;

namespace Tests.Pages
{
    /// <summary>The personal space part (我的金融界): the profile counts and the skins.</summary>
    public class MySpaceViewTests
    {
        static string Counts(MySpaceView view)
        {
            ToolStrip strip = Find<ToolStrip>(view, "toolStrip1");
            return strip.Items["lblUserName"].Text + strip.Items["btnUserInfo"].Text + strip.Items["btnMsg"].Text;
        }

        [Fact]
        public void CountsComeFromTheProfileServiceAndAreZeroForTheTrialAccount()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users", "10086");
            Directory.CreateDirectory(folder);
            // The expected text takes 级别 3, 威望 45 and 铜板 120 from extendInfo, and (7) from the new
            // counts 2+1+4.
            File.WriteAllText(Path.Combine(folder, "ipages.json"), "{\"extendInfo\":[\"\",120,3,45]}");
            File.WriteAllText(Path.Combine(folder, "iservices.json"), "{\"newSystemCount\":2,\"newCommonCount\":1,\"newAnnouncementCount\":4}");
            try
            {
                using (var host = new HostForm())
                {
                    host.Show();
                    var view = Load<MySpaceView>(host, "我的金融界");
                    // The condition never holds, so this only waits out the limit, giving any load
                    // time to change the counts before they are checked as zero.
                    Ui.PumpUntil(() => false, 300);
                    Assert.Equal("试用账号 级别：0 威望：0 铜板：0(0)", Counts(view));
                }
                using (var host = new HostForm())
                {
                    host.Remoting.Identity.UserName = "张三";
                    host.Remoting.Identity.UserID = "10086";
                    host.Show();
                    var view = Load<MySpaceView>(host, "我的金融界");
                    // The text read is passed as the failure message, so a mismatch shows what the
                    // strip held.
                    Assert.True(Ui.PumpUntil(() => Counts(view) == "张三 级别：3 威望：45 铜板：120(7)"), Counts(view));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheSkinDropDownListsTheHostsStylesAndAppliesTheChosenOne()
        {
            // Kept so finally can restore it, since choosing a skin changes the current style
            // outside this host.
            string before = StyleConfig.GetCurrentStyleName();
            try
            {
                using (var host = new HostForm())
                {
                    host.Show();
                    var view = Load<MySpaceView>(host, "我的金融界");
                    var skins = (ToolStripSplitButton)Find<ToolStrip>(view, "toolStrip2").Items["tsStyle"];
                    Assert.Equal(StyleConfig.GetAllStyles(), skins.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                    // Any style other than the current one, so the click is a real change; First
                    // throws if only one style exists.
                    ToolStripItem other = skins.DropDownItems.Cast<ToolStripItem>().First(i => i.Text != before);
                    var colour = host.ToolStrip.BackColor;
                    other.PerformClick();
                    Assert.Equal(other.Text, StyleConfig.GetCurrentStyleName());
                    Assert.Equal(other.Text, skins.Text);
                    Assert.NotEqual(colour, host.ToolStrip.BackColor);
                }
            }
            finally
            {
                StyleConfig.SetStyleAsCurrent(before);
            }
        }
    }
}
