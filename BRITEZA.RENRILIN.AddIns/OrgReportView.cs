/*
 * Hosts a research portal page and lets it start downloads and launches of executables kept in a
 * Data\Magazine folder under the application directory. Init builds a login URL from the remoting
 * identity and navigates; each completed document gets agent settings written into hidden fields
 * and its five dhq0–dhq4 elements wired to dhq_Click. A click prunes the cache, derives a file
 * name from the element text, and TryOpen either launches a cached copy whose size matches the
 * server's or starts a download, whose completion handler rechecks and launches. Init runs on load
 * and on each authentication event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.AddIn;
using System.Net;
using System.Threading;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.RENRILIN.AddIns
{
    [AddInPart("机构内参", "资讯", "JRJC", "1.0", "机构内参")]
    public partial class OrgReportView : UserControl
    {
        public OrgReportView()
        {
            InitializeComponent();
            // Keys pressed in the focused browser are forwarded to the add-in container, except
            // while the page's hidden field hid_inputing holds "inputing"; then the keys stay with
            // the page.
            webBrowser.PreviewKeyDown += (sender, e) =>
            {
                if (webBrowser.Focused)
                {
                    string strIsInputing = webBrowser.Document?.GetElementById("hid_inputing").GetAttribute("value");
                    if (strIsInputing == "inputing")
                    {
                        return;
                    }

                    addInContainer.AnswerKey(e.KeyValue);
                }
            };
        }

        /// <summary>
        /// Created by the first TryOpen that needs a download and subscribed to its completion
        /// event only then, so one handler stays attached for the life of the control.
        /// </summary>
        private exeFileDownloadHelper downloadHelper; 
        private string currentFileName; //当前处理文件

        private IAddInContainer addInContainer;

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        private IRemoting remoting;

        [Dependency]
        public IRemoting Remoting
        {
            set { remoting = value; }
        }

        /// <summary>
        /// Re-runs Init after authentication, so the portal URL is rebuilt from the identity
        /// current at that moment.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Interface/StockQuote/Authenicated")]
        public void OnAuthenicated(object sender, EventArgs e)
        {
            Init();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Init();
        }


        private void Init()
        {
            string url = string.Empty;
            // User ID and name are escaped so characters such as & or spaces cannot break the
            // query; tmp is a random number from 0 to 9999, so the URL usually differs between
            // calls.
            url = string.Format("http://research-portal.example/denglu.html?userid={0}&username={1}&tmp ={2}", 
                Uri.EscapeDataString(remoting.Identity.UserID), Uri.EscapeDataString(remoting.Identity.UserName),new Random().Next(0,10000) );

            // Removing before adding keeps a single subscription, since Init can run several
            // times.
            webBrowser.DocumentCompleted-=new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            webBrowser.DocumentCompleted+=new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);

            webBrowser.Navigate(url);
        }

        void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser.Document != null)
            {
                // Three agent settings from UserAgentManager are copied into hidden inputs of each
                // completed page.
                webBrowser.Document.GetElementById("hid_subsystemid").SetAttribute("value", UserAgentManager.LoadAgentID("RENRILINSubSystemId"));
                webBrowser.Document.GetElementById("hid_registerurl").SetAttribute("value", UserAgentManager.LoadAgentID("PKP_Registerurl"));
                webBrowser.Document.GetElementById("hid_agentid").SetAttribute("value", UserAgentManager.LoadAgentID("AgentID"));

                // Each -= before += keeps one dhq_Click per element when the same page completes
                // loading again.
                webBrowser.Document.GetElementById("dhq0").Click -= dhq_Click; 
                webBrowser.Document.GetElementById("dhq0").Click += dhq_Click; 
                webBrowser.Document.GetElementById("dhq1").Click -= dhq_Click; 
                webBrowser.Document.GetElementById("dhq1").Click += dhq_Click; 
                webBrowser.Document.GetElementById("dhq2").Click -= dhq_Click; 
                webBrowser.Document.GetElementById("dhq2").Click += dhq_Click; 
                webBrowser.Document.GetElementById("dhq3").Click -= dhq_Click;
                webBrowser.Document.GetElementById("dhq3").Click += dhq_Click;
                webBrowser.Document.GetElementById("dhq4").Click -= dhq_Click;
                webBrowser.Document.GetElementById("dhq4").Click += dhq_Click;
            }
        }

        void Register_Click(object sender, HtmlElementEventArgs e)
        {

        }

        void dhq_Click(object sender, HtmlElementEventArgs e)
        {
            //判断是否取消  在此方法中作 是 为了业务逻辑简单
            string strIsCancel = webBrowser.Document.GetElementById("hid_activate_cancel").GetAttribute("value");
            if (strIsCancel == "cancel")
            {
                return;
            }

            // Files in the cache folder not named by the five current dhq elements are deleted
            // before the clicked file is looked up.
            ClearCache();
            HtmlElement ele = (HtmlElement)sender;
            // The page names the file; only its name is kept, so it stays in the cache folder.
            currentFileName = Path.GetFileName(webBrowser.Document.GetElementById(ele.Id).InnerText.Replace("机构内参", "大行情") + ".exe");
            // For element text 机构内参A the name becomes 大行情A.exe, looked up under Data\Magazine and
            // on the server under OrgReportConfig.DHQUrl.
            TryOpen(currentFileName);
        }

        private void TryOpen(string fileName)
        {
            // A cached file counts only if it exists and its length equals the server's
            // Content-Length; otherwise it is fetched from DHQUrl plus the same name.
            if (!CheckCache(fileName))
            {
                string url = OrgReportConfig.DHQUrl + fileName;

                if (downloadHelper == null)
                {
                    downloadHelper = new exeFileDownloadHelper();
                    downloadHelper.DownLoadCompleted+=new EventHandler<DataEventArgs<string>>(downloadHelper_DownLoadCompleted);
                }

                // Only one download runs at a time; a click during a running download shows a busy
                // message and is not queued.
                if (!downloadHelper.IsBusy)
                {
                    //开始下载
                    try
                    {
                        downloadHelper.Download(url, fileName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex.InnerException);
                    }
                }
                else
                {
                    MessageBox.Show("系统繁忙，请稍候");
                }
            }
            else
            {
                if (!ExeFile(fileName))
                {
                    MessageBox.Show("文件打开失败");
                }
            }
        }

        /// <summary>
        /// e.Data is either a status word or, for any other value, the downloaded file name. cancel
        /// ends silently; error and failed show a message.
        /// </summary>
        void downloadHelper_DownLoadCompleted(object sender, DataEventArgs<string> e)
        {
            switch (e.Data)
            {
                case "cancel":
                    {
                        return;
                    }
                case "error":
                    {
                        MessageBox.Show("连接服务器失败，请稍后重试");
                        return;
                    }
                case "failed":
                    {
                        MessageBox.Show("文件下载失败，请稍后重试");
                        return;
                    }
                default:
                    break;
            }

            //验证文件是否合法

            if (CheckCache(e.Data))
            {
                // If the size check fails, for example because the server cannot be reached,
                // nothing is launched and no message is shown.
                if (!ExeFile(e.Data))
                {
                    MessageBox.Show("文件打开失败");
                }
            }
        }


        private void ClearCache()
        {
            string fileFolder = AppDomain.CurrentDomain.BaseDirectory + "Data\\Magazine\\";

            if (!Directory.Exists(fileFolder))
            {
                return;
            }
            else
            {
                // Full paths of the five names the page offers, built as in dhq_Click, so these
                // files survive and every other file in the folder is deleted.
                List<string> currentLst = new List<string>();
                for (int i = 0; i < 5; i++)
                {
                    string strFileName = Path.GetFileName(webBrowser.Document.GetElementById("dhq" + i).InnerText.Replace("机构内参", "大行情") + ".exe");
                    currentLst.Add(fileFolder + strFileName);
                }

                string[] files = Directory.GetFiles(fileFolder);

                foreach (string f in files)
                {
                    if (!currentLst.Contains(f))
                    {
                        try
                        {
                            // Each file that cannot be deleted shows its own message, and the loop
                            // continues with the rest.
                            File.Delete(f);
                        }
                        catch
                        {
                            MessageBox.Show("大行情A版缓存清理失败");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查缓存文件是否合法
        /// </summary>
        private bool CheckCache(string fileName)
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "Data\\Magazine\\" + fileName;

            if (!File.Exists(filePath))
                return false;
            else
            {
                try
                {
                    FileInfo fi = new FileInfo(filePath);
                    // Requests the same name from the server and compares sizes only: a 1,000-byte
                    // local file is accepted when the response reports a Content-Length of 1,000.
                    // Any network or file error counts as an invalid cache.
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(OrgReportConfig.DHQUrl + fileName);
                    HttpWebResponse rep = (HttpWebResponse)req.GetResponse();
                    rep.Close();

                    return fi.Length == rep.ContentLength;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private bool ExeFile(string fileName)
        {
            try
            {
                fileName = AppDomain.CurrentDomain.BaseDirectory + "Data\\Magazine\\" + fileName;
                // Up to three attempts, each preceded by a 500 ms pause, so even a first-try
                // launch blocks the UI thread for half a second; an exception from Start ends all
                // attempts and returns false.
                int count = 3;
                while (count > 0)
                {
                    Thread.Sleep(500);
                    using (Process pro = new Process())
                    {
                        pro.StartInfo = new ProcessStartInfo(fileName);
                        if (pro.Start())
                            return true;
                        count--;
                    }
                }
                return false;///尝试3次
            }
            catch
            {
                return false;
            }
        }
    }
}
