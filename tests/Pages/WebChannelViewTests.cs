/*
 * Checks the 委托 button of the Web频道 part against ThirdPartyConfig. With a program path it starts
 * that program with the configured argument, and with an empty path it opens ThirdPartyEditor. The
 * constructor saves the static path and argument and makes a fresh temporary folder. Dispose
 * restores both and deletes the folder, so one test's settings do not reach the next.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using Xunit;
using static Tests.Pages.PageSupport;

namespace Tests.Pages
{
    /// <summary>The Web频道 part's 委托 button: the configured trading program, or its settings.</summary>
    public class WebChannelViewTests : IDisposable
    {
        readonly string path = ThirdPartyConfig.Path;
        readonly string argument = ThirdPartyConfig.Argument;
        readonly string folder = Path.Combine(Path.GetTempPath(), "delegate-" + Guid.NewGuid().ToString("N"));

        public WebChannelViewTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            ThirdPartyConfig.Path = path;
            ThirdPartyConfig.Argument = argument;
            Directory.Delete(folder, true);
        }

        static void ClickDelegate()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var view = Load<WebChannelView>(host, "Web频道");
                ((ToolStrip)view.Controls["ts"]).Items["btnDelegate"].PerformClick();
            }
        }

        [Fact]
        public void DelegateStartsTheConfiguredProgram()
        {
            string program = Path.Combine(folder, "trade.sh");
            string started = Path.Combine(folder, "started");
            Ui.FakeProgram(program, started);
            ThirdPartyConfig.Path = program;
            ThirdPartyConfig.Argument = "account-1";

            ClickDelegate();
            Assert.Equal("account-1", Ui.Recorded(started));
        }

        [Fact]
        public void DelegateWithoutAProgramOpensItsSettings()
        {
            ThirdPartyConfig.Path = string.Empty;
            ThirdPartyEditor shown = null;
            // Set before the click. Closing the editor at once lets the click return.
            Ui.WhenShown<ThirdPartyEditor>(editor =>
            {
                shown = editor;
                editor.Close();
            });
            ClickDelegate();
            Assert.NotNull(shown);
        }
    }
}
