/*
 * Checks the window opened by the host's toolbar item. It must be owned by the host, survive Close
 * and come back as the same instance, and not hold up an application exit. The program chosen in
 * its settings editor must reach ThirdPartyConfig, the window's label and Config.xml. Each test
 * builds its own HostForm and opens the window through Open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns;
using Xunit;

namespace Tests.Toolbar
{
    /// <summary>委托程序 as the host joins it: the menu item, its window and its settings.</summary>
    public class RzrqTests : IDisposable
    {
        /// <summary>The window only hides when closed: each test disposes the one it made.</summary>
        public void Dispose()
        {
            // ToList copies the forms first, because disposing one removes it from OpenForms while
            // it is being enumerated.
            foreach (RZRQView view in Application.OpenForms.OfType<RZRQView>().ToList())
                view.Dispose();
        }

        static RZRQView Open(HostForm host)
        {
            return Ui.ClickItem<RZRQToolStripMenuItem, RZRQView>(host);
        }

        [Fact]
        public void TheItemShowsItsWindowOwnedByTheHostAndClosingOnlyHidesIt()
        {
            using (var host = new HostForm())
            {
                host.Show();
                Assert.Equal("委托程序", host.ToolStrip.Items.OfType<RZRQToolStripMenuItem>().Single().Text);
                RZRQView view = Open(host);
                Assert.True(view.Visible);
                Assert.Same(host, view.Owner);

                view.Close();
                Assert.False(view.Visible);
                Assert.False(view.IsDisposed);
                // Reopening after Close returns the very same instance, visible again.
                Assert.Same(view, Open(host));
                Assert.True(view.Visible);
            }
        }

        [Fact]
        public void TheApplicationsExitIsNotCancelledByTheOpenedWindow()
        {
            using (var host = new HostForm())
            {
                host.Show();
                RZRQView view = Open(host);
                // Application.Exit asks each form so; Mono closes no owned form with its owner.
                var e = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                // OnFormClosing is protected, so it is invoked through reflection on Form with the
                // exit reason, and the window's handling must leave Cancel false.
                typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
                Assert.False(e.Cancel);
            }
        }

        [Fact]
        public void TheProgramSetInTheEditorIsShownAndKeptInTheConfig()
        {
            string program = Path.Combine(Path.GetTempPath(), "trade", "trade.exe");
            // ThirdPartyConfig holds static values that every test shares, so they are saved here
            // and restored in finally.
            string oldPath = ThirdPartyConfig.Path, oldArgument = ThirdPartyConfig.Argument;
            try
            {
                using (var host = new HostForm())
                {
                    host.Show();
                    RZRQView view = Open(host);
                    // The handler is registered before the click that opens the editor; it fills
                    // txtPath and txtArgument, then presses OK.
                    Ui.WhenShown<ThirdPartyEditor>(editor =>
                    {
                        editor.Controls["txtPath"].Text = program;
                        editor.Controls["txtArgument"].Text = "-account 8001";
                        ((Button)editor.Controls["btnOK"]).PerformClick();
                    });
                    // JBtn is a Label: its click is raised as a mouse click would.
                    Ui.Click(view.Controls["btnSetting"]);

                    Assert.Equal(program, ThirdPartyConfig.Path);
                    Assert.Equal("-account 8001", ThirdPartyConfig.Argument);
                    // The label shows the path after a prefix ending in a full-width colon.
                    Assert.Equal("委托程序：" + program, view.Controls["lblPath"].Text);
                    var saved = new XmlDocument();
                    saved.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"));
                    // The path is read from a Delegate/Path element under whatever root element
                    // the file has.
                    Assert.Equal(program, saved.SelectSingleNode("/*/Delegate/Path").InnerText);
                }
            }
            finally
            {
                ThirdPartyConfig.Path = oldPath;
                ThirdPartyConfig.Argument = oldArgument;
            }
        }
    }
}
