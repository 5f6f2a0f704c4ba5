using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
                host.LoadDocument("Web频道");
                var view = Part<WebChannelView>(host, "Web频道");
                ((ToolStrip)view.Controls["ts"]).Items["btnDelegate"].PerformClick();
            }
        }

        [Fact]
        public void DelegateStartsTheConfiguredProgram()
        {
            string program = Path.Combine(folder, "trade.sh");
            string started = Path.Combine(folder, "started");
            File.WriteAllText(program, "#!/bin/sh\necho \"$1\" > " + started + "\n");
            Process.Start("chmod", "+x " + program).WaitForExit();
            ThirdPartyConfig.Path = program;
            ThirdPartyConfig.Argument = "account-1";

            ClickDelegate();
            Assert.True(Ui.PumpUntil(() => File.Exists(started) && File.ReadAllText(started) != string.Empty));
            Assert.Equal("account-1", File.ReadAllText(started).Trim());
        }

        [Fact]
        public void DelegateWithoutAProgramOpensItsSettings()
        {
            ThirdPartyConfig.Path = string.Empty;
            ThirdPartyEditor shown = null;
            EventHandler close = (sender, e) =>
            {
                ThirdPartyEditor editor = Application.OpenForms.OfType<ThirdPartyEditor>().FirstOrDefault();
                if (editor != null)
                {
                    shown = editor;
                    editor.Close();
                }
            };
            Application.Idle += close;
            try
            {
                ClickDelegate();
            }
            finally
            {
                Application.Idle -= close;
            }
            Assert.NotNull(shown);
        }
    }
}
