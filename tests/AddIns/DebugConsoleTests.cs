using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIns.Debug;
using Xunit;

namespace Tests.AddIns
{
    public class DebugConsoleTests
    {
        [Fact]
        public void TraceFromAnotherThreadReachesTheConsoleAndClosingOnlyHidesIt()
        {
            using (var host = new HostForm())
            {
                host.Show();
                var item = host.ToolStrip.Items.OfType<DebugConsoleToolStripItem>().Single();
                item.PerformClick();
                var view = Application.OpenForms.OfType<DebugConsoleView>().Single();
                Assert.True(view.Visible);
                Assert.Same(host, view.Owner);

                var writer = new Thread(() => Trace.WriteLine("hello from a worker"));
                writer.Start();
                Assert.True(Ui.PumpUntil(() => !writer.IsAlive));
                var console = view.Controls.OfType<RichTextBox>().Single();
                Assert.Contains("hello from a worker\n**************************************************************", console.Text.Replace("\r", ""));

                view.Close();
                Assert.False(view.Visible);
                Assert.False(view.IsDisposed);
                item.PerformClick();
                Assert.Same(view, Application.OpenForms.OfType<DebugConsoleView>().Single());
                Assert.True(view.Visible);
            }
        }
    }
}
