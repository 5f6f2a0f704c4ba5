/*
 * Downloads a file from a URL into a Data\Magazine folder under the application base directory,
 * and reports how it ended through an event. Progress goes to a DownProcess window. Failed
 * transfers are retried up to 30 times, and the window can cancel the transfer. The file also
 * holds a Label whose text colour changes while the mouse is over it. It also holds a launcher
 * that reads an executable path and arguments from the "Delegate" config node and either brings a
 * matching running process to the front or starts a new one.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.AddIn.WinForms;
using BRITEZA.RENRILIN.Client.Common;
using System.Net;
using System.IO;
using BRITEZA.RENRILIN.AddIn;
using System.Diagnostics;
using System.Xml;
using SHDocVw;
namespace BRITEZA.RENRILIN.AddIns {
    /// <summary>
    /// One instance owns one WebClient and one DownProcess, so it handles one download at a time;
    /// callers can check IsBusy before starting another.
    /// </summary>
    internal class exeFileDownloadHelper
    {
        private string currentFilePath;
        private string currentUrl;
        private string currentFileName;
        public event EventHandler<DataEventArgs<string>> DownLoadCompleted;
        WebClient wc = new WebClient();
        DownProcess dp = new DownProcess();
        /// <summary>
        /// Counts down the retries left; 30 is restored on every new, non-retry download.
        /// </summary>
        private int retrycount = 30;
        private bool canceled = false;
        public exeFileDownloadHelper()
        {
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
        }
        public bool IsBusy
        {
            get { return wc.IsBusy; }
        }
        /// <summary>
        /// Retries come back here with trying set, so retrycount is decremented instead of reset.
        /// Example: the first retry leaves 29, and the thirtieth leaves 0, so a 31st failure
        /// reports "error".
        /// </summary>
        private void Download(string url, string fileName, bool trying)
        {
            dp.Reset();
            if (!trying)
                retrycount = 30;
            else
                retrycount--;
            // Cleared for every attempt so that progress from a new or retried transfer shows
            // again after an earlier cancel.
            canceled = false;
            currentUrl = url;
            currentFileName = fileName;
            try
            {
                string path = System.AppDomain.CurrentDomain.BaseDirectory + "Data\\Magazine\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Kept so the completion handler can confirm the file exists; the event itself
                // carries only fileName.
                currentFilePath = path + fileName;
                wc.DownloadFileAsync(new Uri(url), path + fileName);
                // Removing the handler before adding it keeps repeated downloads from stacking
                // duplicate cancel handlers on the shared DownProcess.
                dp.DownloadCanceled -= dp_DownloadCanceled;
                dp.DownloadCanceled += dp_DownloadCanceled;
                dp.Show();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public void Download(string url, string fileName)
        {
            Download(url, fileName, false);
        }
        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (canceled)
                return;
            dp.UpdateProcess(e.ProgressPercentage);
            // The progress window hides itself at 100 percent, before the completion event fires.
            if (e.ProgressPercentage == 100)
            {
                dp.Hide();
            }
        }
        void dp_DownloadCanceled(object sender, EventArgs e)
        {
            canceled = true;
            wc.CancelAsync();
        }
        /// <summary>
        /// Raises DownLoadCompleted with the file name on success, "failed" if no file was written,
        /// "cancel" after a cancel, and "error" once the retries are used up; any other error
        /// starts a retry.
        /// </summary>
        void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (!string.IsNullOrEmpty(currentFilePath) && File.Exists(currentFilePath))
                {
                    if (DownLoadCompleted != null)
                    {
                        DownLoadCompleted(this, new DataEventArgs<string>(currentFileName));
                    }
                }
                else
                    DownLoadCompleted(this, new DataEventArgs<string>("failed"));
            }
            else
            {
                if (e.Cancelled)
                {
                    DownLoadCompleted(this, new DataEventArgs<string>("cancel"));
                }
                else if (retrycount == 0)
                {
                    DownLoadCompleted(this, new DataEventArgs<string>("error"));
                }
                else
                    Download(currentUrl, currentFileName, true);
            }
        }
    }
    public class JBtn : Label
    {
        /// <summary>
        /// Double buffering is always on, and the setter ignores assignments.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get { return true; }
            set { }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ForeColor = System.Drawing.SystemColors.ActiveCaption;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ForeColor = System.Drawing.SystemColors.ControlText;
        }
    }
    public sealed class ThirdPartyConfig
    {
        static XmlNode Delegate { get { return Config.GetNode(Config.Root, "Delegate"); } }
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern void SetForegroundWindow(IntPtr hwnd);
        public static String Path { get { return Config.GetNode(Delegate, "Path").InnerXml; } set { Config.GetNode(Delegate, "Path").InnerXml = value; } }
        public static String Argument { get { return Config.GetNode(Delegate, "Argument").InnerXml; } set { Config.GetNode(Delegate, "Argument").InnerXml = value; } }
        public static void Start()
        {
            Process[] processes = Process.GetProcesses();
            // MainModule can throw for processes this one may not inspect, so those processes
            // count as no match.
            var process = System.Array.Find(processes, p => {
                try
                {
                    return p.MainModule.FileName == Path;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e);
                    return false;
                }
            });
            if (process == null) {
                if (System.IO.File.Exists(Path)) {
                    var p = System.Diagnostics.Process.Start(Path, Argument);
                    // A newly started process may not have a window handle yet; it is brought to
                    // the front only when the handle is already non-zero.
                    if (p.MainWindowHandle != IntPtr.Zero) SetForegroundWindow(p.MainWindowHandle);
                }
            } else {
                if (process.MainWindowHandle != IntPtr.Zero) SetForegroundWindow(process.MainWindowHandle);
            }
            // Releases the handles of every process in the snapshot, including the one that
            // matched.
            foreach (Process p in processes) p.Dispose();
        }
    }
}
