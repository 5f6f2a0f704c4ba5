/*
 * Checks what the download helper's completion event reports: the file name after a finished
 * transfer, and "cancel" after the progress dialog's button is pressed mid-transfer. Both tests go
 * through Download, which starts the helper, can cancel it, pumps until it reports and then
 * deletes the file left under Data\Magazine.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIns;
using Xunit;

namespace Tests.Toolbar
{
    public class DownloadTests
    {
        /// <summary>Starts a download and pumps until the helper reports; once cancelWhen holds, the test
        /// clicks the progress dialog's button.</summary>
        static string Download(string url, string fileName, Func<bool> cancelWhen)
        {
            var helper = new exeFileDownloadHelper();
            string reported = null;
            // The handler is attached before Download starts, so a completion raised during that
            // call is still caught; reported stays null until then, which is what the last pump
            // waits on.
            helper.DownLoadCompleted += (sender, e) => reported = e.Data;
            helper.Download(url, fileName);
            if (cancelWhen != null)
            {
                Assert.True(Ui.PumpUntil(cancelWhen));
                // Single requires exactly one visible DownProcess form holding exactly one Button,
                // or the test throws.
                Application.OpenForms.OfType<DownProcess>().Single(d => d.Visible).Controls.OfType<Button>().Single().PerformClick();
            }
            Assert.True(Ui.PumpUntil(() => reported != null));
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Data\\Magazine\\" + fileName);
            return reported;
        }

        [Fact]
        public void ReportsTheFileNameWhenTheDownloadSucceeds()
        {
            string source = Path.GetTempFileName();
            // The source is 50,000 zero bytes read back through a file URI, so no network is used.
            File.WriteAllBytes(source, new byte[50000]);
            try
            {
                Assert.Equal("report.exe", Download(new Uri(source).AbsoluteUri, "report.exe", null));
                // After success the progress dialog must no longer be visible.
                Assert.False(Application.OpenForms.OfType<DownProcess>().Any(d => d.Visible));
            }
            finally
            {
                File.Delete(source);
            }
        }

        [Fact]
        public void ReportsCancelWhenTheUserCancels()
        {
            // A loopback server that sends the start of a long file and then waits.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint when the URL
            // is built.
            listener.Start();
            var sent = new ManualResetEvent(false);
            var done = new ManualResetEvent(false);
            var server = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 1000000\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    // Only 1,000 of the promised 1,000,000 bytes are sent, so the transfer cannot
                    // finish; sent then tells the test that it has begun.
                    stream.Write(new byte[1000], 0, 1000);
                    sent.Set();
                    // The connection stays open up to 5 seconds, or until the finally block sets
                    // done.
                    done.WaitOne(5000);
                }
            }) { IsBackground = true };
            server.Start();
            try
            {
                string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/report.exe";
                // WaitOne(0) polls without blocking, so the pump can test it on each round.
                Assert.Equal("cancel", Download(url, "cancelled.exe", () => sent.WaitOne(0)));
            }
            finally
            {
                done.Set();
                server.Join(5000);
                listener.Stop();
            }
        }
    }
}
