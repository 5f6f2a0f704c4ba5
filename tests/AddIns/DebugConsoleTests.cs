/*
 * Checks the debug console add-in as the host shows it. Clicking its toolbar item opens a console
 * owned by the host window, and a Trace line written on a worker thread shows up in the console's
 * text box, followed by a line of asterisks. Closing the console only hides it, so the next click
 * shows the same form, not disposed.
 */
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
                var view = Ui.ClickItem<DebugConsoleToolStripItem, DebugConsoleView>(host);
                Assert.True(view.Visible);
                Assert.Same(host, view.Owner);

                // The trace is written off the UI thread, and Ui.PumpUntil must report the thread
                // finished before the console text is read.
                var writer = new Thread(() => Trace.WriteLine("hello from a worker"));
                writer.Start();
                Assert.True(Ui.PumpUntil(() => !writer.IsAlive));
                var console = view.Controls.OfType<RichTextBox>().Single();
                // Carriage returns are stripped, so the check holds whether the box keeps line
                // ends as \r\n or \n.
                Assert.Contains("hello from a worker\n**************************************************************", console.Text.Replace("\r", ""));

                view.Close();
                Assert.False(view.Visible);
                Assert.False(view.IsDisposed);
                // The second click must give back the very same form, so the item keeps one
                // console rather than building a new one.
                Assert.Same(view, Ui.ClickItem<DebugConsoleToolStripItem, DebugConsoleView>(host));
                Assert.True(view.Visible);
            }
        }
    }
}
