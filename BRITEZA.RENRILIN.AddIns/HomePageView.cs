using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIn.WinForms;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using System.Net;
using System.IO;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    ///     WEB视图
    /// </summary>
    [AddInPart("首页", "资讯", "JRJC", "1.0", "首页")]
    public partial class HomePageView : UserControl
    {
        private HtmlDocument document;
        private IAddInContainer addInContainer;
        private AddInController addInController;
        private IRemoting remoting;
        private WebBrowserView arenaView = null;
        /// <summary>
        /// Records whether webBrowser_PreviewKeyDown is attached; it starts true because the
        /// constructor attaches it, and document_Click checks it so the handler is never added
        /// twice.
        /// </summary>
        private bool isBind = true;
        /// <summary>
        /// Relative path used as the fallback home page; OnLoad resolves it against the startup
        /// path, and webBrowser_Navigating later compares the result with the OEM home page.
        /// </summary>
        private string url_home = @"System\Free\mainpage\index.html";
        /// <summary>
        /// The first Navigating event is let through untouched; every later one is filtered by
        /// webBrowser_Navigating.
        /// </summary>
        private bool first = true;

        /// <summary>
        ///     初始化类型<see cref="HomePageView" /> class.
        /// </summary>
        public HomePageView()
        {
            InitializeComponent();
            this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser_PreviewKeyDown);
            // The document exists once a page has loaded; a browser that loads none has no document.
            this.webBrowser.DocumentCompleted += (sender, e) =>
            {
                document = this.webBrowser.Document;
                if (document != null)
                    document.Click += new HtmlElementEventHandler(document_Click);
            };
        }

        //焦点事件的处理
        void document_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                if (document != null)
                {
                    // An active element with no id is treated as plain page content, so key
                    // forwarding is restored.
                    if (document.ActiveElement.Id == null)
                    {
                        if (!isBind)
                        {
                            this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser_PreviewKeyDown);
                            isBind = true;
                        }
                        return;
                    }

                    // For the "information" element, or a text input that cannot have children,
                    // keys must reach the page itself, so forwarding is detached. For example,
                    // clicking <input type="text" id="q"> detaches it, while a later click on a
                    // div with an id reattaches it.
                    if (document.ActiveElement.Id.Equals("information")
                        || (document.ActiveElement.GetAttribute("type").Equals("text") &&
                            !document.ActiveElement.CanHaveChildren))
                    {
                        webBrowser.PreviewKeyDown -= new PreviewKeyDownEventHandler(webBrowser_PreviewKeyDown);
                        isBind = false;
                        return;
                    }
                    else
                    {
                        if (!isBind)
                        {
                            this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser_PreviewKeyDown);
                            isBind = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void webBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys are passed on only when no document is loaded or the document itself holds
            // focus; the container receives the raw KeyValue.
            if (this.webBrowser.Document == null || this.webBrowser.Document.Focused)
            {
                if (this.addInContainer != null)
                    this.addInContainer.AnswerKey(e.KeyValue);
            }
        }

        /// <summary>
        /// Set by the IoC container through the Dependency attribute; write-only, and read
        /// internally as addInContainer.
        /// </summary>
        [DependencyAttribute]
        public IAddInContainer AddInContainer
        {
            set { this.addInContainer = value; }
        }

        [DependencyAttribute]
        public AddInController AddInController
        {
            get { return this.addInController; }
            set { this.addInController = value; }
        }

        [DependencyAttribute]
        public IRemoting Remoting
        {
            set { this.remoting = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tv99 agent gets a remote page keyed by the current user id, which needs remoting
            // to be injected already.
            if (UserAgentManager.LoadAgentID() == "Freedby_20091222_tv99")
            {
                var uid = this.remoting.Identity.UserID;
                this.url_home = "http://info.example/SecuritiesInformation/tv99main.aspx?uid=" + uid;
            }
            else
            {
                string url = "http://portal.example/index.html?agentid=" + UserAgentManager.LoadAgentID();
                // The portal page is probed with a blocking request; if it fails, the relative
                // url_home becomes an absolute path under the startup folder.
                if (DoesUrlExists(url)) this.url_home = url;
                else
                    this.url_home = Path.Combine(Application.StartupPath, this.url_home);
            }
            
            this.webBrowser.ScrollBarsEnabled = true;
            webBrowser.Navigate(this.url_home);
        }

        /// <summary>
        /// Returns true only when GetResponse succeeds. Any exception, including the WebException
        /// raised for an error status code, gives false, and the response is disposed at once.
        /// </summary>
        private bool DoesUrlExists(string url)
        {
            bool exists = false;
            WebRequest request = WebRequest.Create(url);
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    exists = true;
                }
            }
            catch
            {
                exists = false;
            }
            return exists;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            JBtn btn = sender as JBtn;
            // Only string tags are used, as the name of a document to load; other tags are
            // ignored.
            if (btn.Tag is string)
            {
                this.addInContainer.LoadDocument(btn.Tag as string);
            }
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (first)
            {
                first = false;
                return;
            }
            string customUrl = e.Url.OriginalString;
            if (customUrl.StartsWith("http://jrjc/"))
            {
                customUrl = customUrl.Replace("%20", " ");
                if (customUrl.Contains("综合资讯") && customUrl.Split(' ').Length > 1 && customUrl.Split(' ')[1].Length >= 6)
                {
                    e.Cancel = true;
                    this.addInContainer.LoadDocument("综合资讯 " + customUrl.Split(' ')[1]);
                    // The panel is looked up under the same name in the controller's work item,
                    // and its first content is cast to WebStockInfoView.
                    AddInPanel panel = this.addInController.WorkItem.Items.Get<AddInPanel>("综合资讯");
                    IAddInContent content = panel.Contents[0];
                    (content.AddPart as WebStockInfoView).SetUrl(customUrl.Split(' ')[1].Substring(6));
                    return;
                }
                else if (customUrl.Contains("CommandType=4"))
                {
                    e.Cancel = true;
                    // The player receives the URL minus its first 38 characters, followed by the
                    // literal text '' ''.
                    Process.Start(Application.StartupPath + "\\RENRILINVideoPlayer.exe",
                        customUrl.Substring(38) + " '' ''");
                    return;
                }
                string link = Path.GetFileName(customUrl);
                var nvc = QueryString(link);
                // A missing or empty CommandType defaults to 2, which loads a document. A
                // non-numeric value makes int.Parse throw.
                switch (string.IsNullOrEmpty(nvc["CommandType"]) ? 2 : int.Parse(nvc["CommandType"]))
                {
                    case 2:
                        this.addInContainer.LoadDocument(nvc["CommandName"]);
                        break;
                    case 3:
                        // Most names raise the matching published event through the broker.
                        // SMSToolStripItem instead shows a form from WebChannel.dll, owned by this
                        // control's form.
                        switch (nvc["CommandName"])
                        {
                            case "FSTools.dll,BRITEZA.RENRILIN.AddIns.IdxToolStripMenuItem":
                                IdxToolStripItem_Click(sender, e);
                                break;
                            case "FSTools.dll,BRITEZA.RENRILIN.AddIns.StgyToolStripMenuItem":
                                StgyToolStripItem_Click(sender, e);
                                break;
                            case "btnSimulate_Click":
                                btnSimulate_Click(sender, e);
                                break;
                            case "btnArena_Click":
                                btnArena_Click(sender, e);
                                break;
                            case "btnMySpace_Click":
                                btnMySpace_Click(sender, e);
                                break;
                            case "btnFriends_Click":
                                btnFriends_Click(sender, e);
                                break;
                            case "btnIStock_Click":
                                btnIStock_Click(sender, e);
                                break;
                            case "SMSToolStripItem":
                                this.addInController.Show("WebChannel.dll", "BRITEZA.RENRILIN.AddIns.SMSFrm", Point.Empty,
                                    this.FindForm());
                                break;
                        }
                        break;
                    case 4:
                        Process.Start(Application.StartupPath + "\\RENRILINVideoPlayer.exe", nvc["CommandName"] + " '' ''");
                        break;
                }
                // Every jrjc link is cancelled, including unknown command types, so the browser
                // never tries to load it.
                e.Cancel = true;

            }
            //如果点击的是OEM版的首页，在页面中打开   
            else
            {
                // When the home page is the OEM home page, every other link is followed inside
                // this browser.
                if (url_home.Equals(BRITEZA.RENRILIN.Entity.ProductInfo.GetOEM().HomePage))
                {
                    e.Cancel = false;
                    return;
                }
                // Only absolute http or https links that do not end in "#" open externally.
                // Anything else, such as a bare anchor, is just cancelled.
                if (!customUrl.EndsWith("#") && e.Url.IsAbsoluteUri &&
                    (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps))
                    Browser.Open(e.Url.OriginalString);
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Published globally; the topic names match the command names handled in
        /// webBrowser_Navigating.
        /// </summary>
        [EventPublication("topic://StgyToolStripItem", PublicationScope.Global)]
        public event EventHandler StgyToolStripItem_Click;

        [EventPublication("topic://IdxToolStripItem", PublicationScope.Global)]
        public event EventHandler IdxToolStripItem_Click;

        ///     模拟交易EventHandler
        [EventPublication("topic://btnSimulate_Click", PublicationScope.Global)]
        public event EventHandler btnSimulate_Click;

        ///     博弈擂台EventHandler
        [EventPublication("topic://btnArena_Click", PublicationScope.Global)]
        public event EventHandler btnArena_Click;

        ///     我的空间EventHandler
        [EventPublication("topic://btnMySpace_Click", PublicationScope.Global)]
        public event EventHandler btnMySpace_Click;
        ///     好友EventHandler
        [EventPublication("topic://btnFriends_Click", PublicationScope.Global)]
        public event EventHandler btnFriends_Click;
        ///     股票池EventHandler
        [EventPublication("topic://btnIStock_Click", PublicationScope.Global)]
        public event EventHandler btnIStock_Click;

        [EventPublication("topic://SMSToolStripItem", PublicationScope.Global)]
        public event EventHandler SMSToolStripItem;

        [EventPublication("topic://VideoListToolStripItem", PublicationScope.Global)]
        public event EventHandler VideoListToolStripItem;

        /// <summary>
        /// These subscribers receive the events this class publishes, so a jrjc command can end up
        /// calling back into ToWeb here.
        /// </summary>
        [EventSubscription("topic://btnMySpace_Click")]
        public void btnMySpaceclick(object sender, EventArgs e)
        {
            ToWeb("http://community.example/main/index.jspa");
        }

        [EventSubscription("topic://btnFriends_Click")]
        public void btnFriendsclick(object sender, EventArgs e)
        {
            ToWeb("http://community.example/app/friend/friend.jspa");
        }

        [EventSubscription("topic://btnSimulate_Click")]
        public void btnSimulateclick(object sender, EventArgs e)
        {
            ToWeb("http://community.example/app/vstock/index.jspa");
        }

        [EventSubscription("topic://btnArena_Click")]
        public void btnArenaclick(object sender, EventArgs e)
        {
            // The login address is built from the configured "Server" value plus the user id and
            // agent id.
            var url = string.Format(VersionUtility.GetObject<string>("Server") + "/freeversion/login.shtml?userId={0}&sysId={1}", remoting.Identity.UserID, UserAgentManager.LoadAgentID());
           Size size =  new Size(575, 615);
           // One arena window is reused and rebuilt only after it has been disposed. It is shown
           // owned by the top-level control and then brought to the front.
           if (arenaView == null || arenaView.IsDisposed)
           {
               arenaView = new WebBrowserView(url, size, "博弈擂台");
           }

            if (!arenaView.Visible)
            {
               arenaView.Show(TopLevelControl);
            }
            arenaView.Activate();
        }

        private void ToWeb(string url)
        {
            // An empty SSO address (the trial account) starts registration. Otherwise the SSO
            // address is escaped and placed into the configured "Web" format string, then loaded
            // as a document.
            var ssoUrl = ReturnURL(url);
            if (string.IsNullOrEmpty(ssoUrl))
                Register.Registe(this.remoting);
            else
                this.addInContainer.LoadDocument(
                    string.Format(VersionUtility.GetObject<string>("Web"), Uri.EscapeDataString(ssoUrl)));
        }

        /// <summary>
        /// 返回地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string ReturnURL(string url)
        {
            // The trial account name gets an empty result, which ToWeb treats as a signal to
            // register.
            if (this.remoting.Identity.UserName == "试用账号")
            {
                return string.Empty;
            }

            // The configured "SSO" format string receives the target URL as argument 0 and the
            // user id as argument 1.
            return string.Format(VersionUtility.GetObject<string>("SSO"), url, this.remoting.Identity.UserID);
        }

        [EventPublication("topic://OEM/HkPrice", PublicationScope.Global)]
        public event EventHandler btnHkPrice;
      

        /// <summary>
        /// 参数字符串转成NameValueCollection
        /// </summary>
        /// <param name="queryString">参数字符串</param>
        /// <returns></returns>
        private System.Collections.Specialized.NameValueCollection QueryString(string queryString)
        {
            // Pairs are split on '&', and each pair on its first '=' only, with no URL decoding.
            // Example: "a=1&b=x=y&c" gives a="1", b="x=y" and c="". Repeated keys are kept
            // together, and the indexer returns their values joined by commas.
            var result = new System.Collections.Specialized.NameValueCollection();
            var separators = new char[] { '&' };
            var splitChar = new char[] { '=' };
            var keyAndValues = queryString.Split(separators);
            foreach (var keyValue in keyAndValues)
            {
                var hashPair = keyValue.Split(splitChar, 2);
                var key = hashPair[0];
                var value = string.Empty;
                if (hashPair.Length > 1)
                    value = hashPair[1];
                result.Add(key, value );
            }
            return result;
        }
    }
}
